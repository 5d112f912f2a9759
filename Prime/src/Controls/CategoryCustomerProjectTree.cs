/*
 * Builds a checkbox tree of areas (internal, customers, products), categories, customers and
 * projects from the cache data. It filters that tree by search text, project state, date window,
 * activity and planned effort, and reports the checked ids. Init builds the nodes through
 * GetRootNodes, AddInternal, AddCustomerOrProduct, InitCategoryNode and AddProject, then wires the
 * search box, the toggle button and the context commands. SetVisibility runs the filter and stores
 * its arguments in the last* fields, so the search box, the toggle and the inactive command can
 * re-run it later. GetCheckedNodes walks the visible tree, rebuilds the six checked-id lists and
 * raises ValueChanged. SelectFixPath checks a node given by a PrimeStructureDescription, which
 * InitFixPath must supply first.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinTree;
using Prime.Client.Caching;
using Prime.Client.MainSettings;
using Prime.Client.Properties;
using Prime.Client.Resources.ResourceHelper;
using Prime.CacheInterfaces;
using Prime.Common;
using Prime.DataObjects;

namespace Prime.Client.Controls
{
    /// <summary>
    /// The Project Tree
    /// </summary>
    public class CategoryCustomerProjectTree : UserControl
    {
        #region Internal Delegates

        /// <summary>
        /// Signature for context command handlers. Returning true tells
        /// UltraTreeCategoryCustomerProjectTreeToolClick that the command was handled, so the
        /// control's own handling of that tool key is skipped.
        /// </summary>
        public delegate bool ContextExecutionDelegate(string text);
        #endregion

        /// <summary>
        /// Raised with the tool key before the built-in handling of a context command. With several
        /// subscribers, the usual multicast rule applies: only the last handler's return value
        /// decides.
        /// </summary>
        public event ContextExecutionDelegate ContextExecution;
        /// <summary>
        /// Raised at the end of every GetCheckedNodes run, after all six checked-id lists have been
        /// rebuilt.
        /// </summary>
        public event EventHandler ValueChanged;
        /// <summary>
        /// Re-raises the inner tree's CustomSizeChanged with this control as sender.
        /// </summary>
        public event EventHandler CustomSizeChanged;

        #region Private Members

        /// <summary>
        /// Selection target read by SelectFixPath. It is set only in InitFixPath, so SelectFixPath
        /// and SetVisibility with fixPath true need InitFixPath to have run first.
        /// </summary>
        private PrimeStructureDescription description;
        /// <summary>
        /// Maps a project phase id to its name. GetRootNodes fills it before any project node is
        /// built, because AddProject passes it into each project tooltip.
        /// </summary>
        private Dictionary<int, string> stateDictionary;
        /// <summary>
        /// Read once from the settings in GetRootNodes and passed to the project tooltips.
        /// </summary>
        private decimal hoursPerDay;
        /// <summary>
        /// This and the following last* fields hold the arguments of the latest SetVisibility pass.
        /// The search box, the toggle button and the inactive command re-run the filter with them,
        /// so until SetVisibility has run they still hold their default values.
        /// </summary>
        private List<int> lastStates;
        private bool lastWithDirect;
        private bool lastActiveCustomer;
        private bool lastActiveProject;
        private bool lastInActiveCustomer;
        private bool lastInActiveProject;
        private DateTime lastStartDate;
        private DateTime lastFinishDate;
        private bool lastFilterTime;
        private bool lastShowOnlyPlannedProjects;
        /// <summary>
        /// Set from Init. Its negation is passed to every ReportStructure query for customers and
        /// projects.
        /// </summary>
        private bool onlyResponsible;
        /// <summary>
        /// Decides whether "&lt;Vorgänge&gt;" nodes are shown and whether a project's own
        /// "&lt;Direktbuchungen&gt;" child is shown. Each SetVisibility call overwrites it with its
        /// addTask argument.
        /// </summary>
        private bool withTask;
        /// <summary>
        /// Keys of nodes hidden by the search text, plus the keys of all their ancestors. It is
        /// rebuilt on each public SetVisibility call. While checkBoxGetAll is checked,
        /// GetCheckedNodes still counts and descends into these nodes, so checks survive a narrower
        /// search.
        /// </summary>
        private List<string> removedBySearch;
        /// <summary>
        /// True only when Init received both addContext and showInActiveContext, which is exactly
        /// when the "InActive" context command exists. SelectFixPath offers to show inactive items
        /// only in that case.
        /// </summary>
        private bool canShowInactive;
        /// <summary>
        /// The onlyDirect value from the last InitFixPath call. It is reused when the fix path is
        /// applied again from the context menu or from a filter run.
        /// </summary>
        private bool lastOnlyDirect;

        private IContainer components;
        private BaseCheckboxTree ultraTreeCategoryCustomerProjectTree;
        private ToolTip toolTip1;
        private Panel panel1;
        private Button buttonClearSearch;
        private CheckBox checkBoxGetAll;
        private UltraTextEditor textBoxSearch;
        #endregion

        #region Constructors

        public CategoryCustomerProjectTree()
        {
            InitializeComponent();
            // The clear button starts with the search icon. OnTextBoxSearchTextChanged switches it
            // to a delete icon while the box holds text.
            buttonClearSearch.Image = (Image)ResourceHelper.GetImage("Search16");
        }
        #endregion

        #region Public Methods and Operators

        /// <summary>
        /// Multiselection getter and setter for the ProjectTree
        /// </summary>
        public bool MultiSelect
        {
            // The node builders read this while Init builds the tree and give each node a
            // radio-button style when it is false, so it has to be set before Init.
            get
            {
                return this.ultraTreeCategoryCustomerProjectTree.MultiSelect;
            }
            set
            {
                this.ultraTreeCategoryCustomerProjectTree.MultiSelect = value;
            }
        }

        /// <summary>
        /// Set by SelectFixPath to the resolved node's text. For a "&lt;Direktbuchungen&gt;" node
        /// it is the parent's text instead.
        /// </summary>
        public string SelectedItem { get; set; }

        /// <summary>
        /// Set by SelectFixPath to the key of the node it checked, such as "Customer12" or
        /// "AreaInternal".
        /// </summary>
        public string SelectedKey { get; set; }

        /// <summary>
        /// Set by SelectFixPath to a German type label: "Bereich", "Kategorie", "Kunde", "Produkt",
        /// "Projekt" or "Internes Projekt".
        /// </summary>
        public string SelectedItemType { get; set; }

        /// <summary>
        /// Backslash-joined node texts from the root down to the selected node, built by
        /// SelectFixPath.
        /// </summary>
        public string SelectedPath { get; set; }

        /// <summary>
        /// Ids of categories whose nodes are checked or indeterminate. GetCheckedNodes assigns a
        /// new list on every run, so a list read earlier does not change afterwards.
        /// </summary>
        public List<int> CheckedCategories { get; set; }

        /// <summary>
        /// Ids of customers whose nodes are checked or indeterminate, including the internal area's
        /// synthetic customer id 1.
        /// </summary>
        public List<int> CheckedCustomers { get; set; }

        /// <summary>
        /// Project ids from checked or indeterminate nodes. For a project with visible children, a
        /// negative id means its "&lt;Direktbuchungen&gt;" child counts and a positive id means its
        /// "&lt;Vorgänge&gt;" child counts. Hidden projects appear with their plain id.
        /// </summary>
        public List<int> CheckedProjects { get; set; }

        /// <summary>
        /// Like CheckedCategories, but only for nodes that are fully checked, not indeterminate.
        /// </summary>
        public List<int> FullyCheckedCategories { get; set; }

        public List<int> FullyCheckedCustomers { get; set; }

        /// <summary>
        /// Fully checked projects, using the same sign rule as CheckedProjects.
        /// </summary>
        public List<int> FullyCheckedProjects { get; set; }

        /// <summary>
        /// Mirrors the "InActive" context command state via UpdateInactive. The toggle and the
        /// command pass it as both inactive flags when they re-run the filter.
        /// </summary>
        public bool ShowInactive { get; set; }

        /// <summary>
        /// Adds the search panel height and subtracts one, because the panel (height 31 at y 0) and
        /// the tree (at y 30) overlap by one pixel. For example, a tree preferring 200 gives 200 +
        /// 31 - 1 = 230.
        /// </summary>
        public decimal CurrentPreferredSize => ultraTreeCategoryCustomerProjectTree.CurrentPreferredSize + panel1.Height - 1;

        public BaseCheckboxTree ActualTree => ultraTreeCategoryCustomerProjectTree;

        /// <summary>
        /// Initializes the project tree
        /// </summary>
        /// <param name="hasFixPath">Should the tre have a fixed path</param>
        public void Init(bool hasFixPath, bool addContext, bool showInActiveContext, bool showDirect, bool isReport, bool responsible, bool addTask)
        {
            // Any exception during setup goes to Globals.HandleException, and the control can then
            // stay partly built.
            try
            {
                // The inactive prompt in SelectFixPath is only meaningful when the "InActive"
                // command will actually be added below.
                canShowInactive = showInActiveContext && addContext;
                onlyResponsible = responsible;
                withTask = addTask;
                // get default nodes in tree
                this.ultraTreeCategoryCustomerProjectTree.ShowImage = true;
                this.ultraTreeCategoryCustomerProjectTree.ShowCheckBox = true;
                // Brackets node building and the expand/collapse pass, so the tree is updated in
                // one go; EndUpdate follows the CollapseAll call.
                this.ultraTreeCategoryCustomerProjectTree.BeginUpdate();

                // The nodes must exist before InitializeTree runs and before the first
                // GetCheckedNodes call.
                this.GetRootNodes();

                // When CustomSelect runs for a tool key, the tree asks
                // CheckCustomSelectionExecution about each node.
                this.ultraTreeCategoryCustomerProjectTree.CheckCustomSelection += CheckCustomSelectionExecution;

                this.ultraTreeCategoryCustomerProjectTree.CustomSizeChanged += this.UltraTreeCategoryCustomerProjectTreeCustomSizeChanged;
                
                buttonClearSearch.Click += ButtonClearSearchClick;
                textBoxSearch.TextChanged += this.OnTextBoxSearchTextChanged;
                textBoxSearch.KeyDown += OnTextBoxSearchKeyDown;
                ActualTree.ActualTree.KeyDown += ActualTreeKeyDown;

                // A mass check raises one AfterMassCheckChange, while single check changes go
                // through SimpleGetCheckedNodes. Both paths rebuild the checked-id lists.
                this.ultraTreeCategoryCustomerProjectTree.AfterMassCheckChange += GetCheckedNodes;
                this.ultraTreeCategoryCustomerProjectTree.CheckChanged += this.SimpleGetCheckedNodes;
                
                this.ultraTreeCategoryCustomerProjectTree.InitializeTree();
                // FindForm returns null while the control is not on a form. The per-form toggle
                // setting is then neither restored nor created.
                Form parentForm = FindForm();

                // Creates the settings dictionary before the keyed reads and writes below and in
                // CheckBoxGetAllCheckStateChanged.
                if (UserSettings.Default.LastProjectSearchCheck == null)
                {
                    UserSettings.Default.LastProjectSearchCheck = new Dictionary<string, bool>();
                    UserSettings.Default.Save();
                }

                // Tooltip explaining the toggle: in single mode only selected, visible entries
                // count; in multi mode selections are kept across search changes.
                toolTip1.SetToolTip(checkBoxGetAll, "Wechselt den Suchmodus zwischen Einfach- und Mehrfachselektion." + Environment.NewLine +
                    "Bei einfacher Selektion, werden nur die selektierten und sichtbaren Mitarbeiter ausgewertet." +
                    Environment.NewLine + "Bei Mehrfachselektion, werden sich angewählte Mitarbeiter auch nach Anpassung der Suche gemerkt.");


                if (parentForm != null)
                {
                    // A form seen for the first time gets a stored false. Otherwise the stored
                    // value restores the toggle. This happens before CheckStateChanged is wired,
                    // so restoring it does not trigger a filter run.
                    if (!UserSettings.Default.LastProjectSearchCheck.ContainsKey(parentForm.Name))
                    {
                        UserSettings.Default.LastProjectSearchCheck.Add(parentForm.Name, false);
                        UserSettings.Default.Save();
                    }
                    else
                    {
                        checkBoxGetAll.Checked = UserSettings.Default.LastProjectSearchCheck[parentForm.Name];
                    }
                }
                // Icon reflects the toggle state, and CheckBoxGetAllCheckStateChanged repeats this
                // after every change.
                checkBoxGetAll.Image = (Image)(checkBoxGetAll.Checked ? ResourceHelper.GetImage("ProjectTreeToggleActive16") : ResourceHelper.GetImage("ProjectTreeToggleInActive16"));
                checkBoxGetAll.CheckStateChanged += CheckBoxGetAllCheckStateChanged;
                // "InActive" is a state command whose check state UpdateInactive reads.
                // "bookable", "Direct" and "FixPath" are plain commands handled in
                // UltraTreeCategoryCustomerProjectTreeToolClick.
                if (addContext)
                {
                    if (showInActiveContext)
                    {
                        this.ultraTreeCategoryCustomerProjectTree.AddContextStateCommand("InActive", "Inaktive anzeigen", false);
                    }
                    this.ultraTreeCategoryCustomerProjectTree.AddContextCommand("bookable", "Nur bebuchbare Projekte", true);
                    this.ultraTreeCategoryCustomerProjectTree.AddContextCommand("Direct", "Nur Direktbuchungen", true);
                    if (hasFixPath)
                    {
                        this.ultraTreeCategoryCustomerProjectTree.AddContextCommand("FixPath", "Vorauswahl", false);
                    }
                    this.ultraTreeCategoryCustomerProjectTree.ToolClick += this.UltraTreeCategoryCustomerProjectTreeToolClick;
                }
                // Must exist before GetCheckedNodes, which tests membership in it for every node.
                removedBySearch = new List<string>();
                // Fills the checked-id lists for the initial tree and raises ValueChanged once.
                this.GetCheckedNodes(this.ultraTreeCategoryCustomerProjectTree);
                this.ultraTreeCategoryCustomerProjectTree.ExpandAll();
                this.ultraTreeCategoryCustomerProjectTree.CollapseAll();
                this.ultraTreeCategoryCustomerProjectTree.EndUpdate();

                // Scrolls the first visible root node into view; when no root is visible, nothing
                // is scrolled.
                foreach (UltraTreeNode node in this.ultraTreeCategoryCustomerProjectTree.Nodes)
                {
                    if (node.Visible)
                    {
                        node.BringIntoView();
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex, "", false);
            }
        }

        /// <summary>
        /// Returns (decided, checked) for one node during CustomSelect. For "Direct", only leaf
        /// nodes are decided, and a leaf is checked when its text is "&lt;Direktbuchungen&gt;", so
        /// "&lt;Vorgänge&gt;" leaves get unchecked. For "bookable", only nodes tagged with
        /// ProjectData are decided, checked by their Bookable flag. Any other key returns (false,
        /// false).
        /// </summary>
        private Tuple<bool,bool> CheckCustomSelectionExecution(UltraTreeNode node, string text)
        {
            bool checkIt = false;
            bool check = false;
            switch (text)
            {
                case "Direct":
                    checkIt = node.Nodes.Count == 0;
                    check = node.Cells["text"].Value.ToString() == "<Direktbuchungen>";
                    break;
                case "bookable":
                    ProjectData project = node.Tag as ProjectData;
                    if (project != null)
                    {
                        checkIt = true;
                        check = project.Bookable;
                    }
                    break;
            }
            return new Tuple<bool, bool>(checkIt, check);
        }
        
        /// <summary>
        /// Re-runs the filter with the last arguments, passing ShowInactive as both inactive flags,
        /// and stores the toggle for the current form. BeforeCheck is asked first.
        /// </summary>
        private void CheckBoxGetAllCheckStateChanged(object sender, EventArgs e)
        {
            if (ActualTree.BeforeCheck())
            {
                SetVisibility(lastStates, lastWithDirect, lastActiveCustomer, lastActiveProject, ShowInactive,
                    ShowInactive, lastStartDate, lastFinishDate, lastFilterTime, lastShowOnlyPlannedProjects, false, false, withTask, lastOnlyDirect);

                Form parentForm = FindForm();
                if (parentForm != null)
                {
                    UserSettings.Default.LastProjectSearchCheck[parentForm.Name] = checkBoxGetAll.Checked;
                    UserSettings.Default.Save();
                }
            }
            else
            {
                // BeforeCheck refused, so the toggle is flipped back. The handler is detached
                // meanwhile, so the revert does not re-enter this method.
                checkBoxGetAll.CheckStateChanged -= CheckBoxGetAllCheckStateChanged;
                checkBoxGetAll.Checked = !checkBoxGetAll.Checked;
                checkBoxGetAll.CheckStateChanged += CheckBoxGetAllCheckStateChanged;
            }
            checkBoxGetAll.Image = (Image)(checkBoxGetAll.Checked ? ResourceHelper.GetImage("ProjectTreeToggleActive16") : ResourceHelper.GetImage("ProjectTreeToggleInActive16"));
        }

        /// <summary>
        /// Pressing Up on the topmost visible root node moves focus back to the search box.
        /// OnTextBoxSearchKeyDown handles the opposite direction with the Down key.
        /// </summary>
        private void ActualTreeKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up && ActualTree.ActiveNode != null && ActualTree.ActiveNode.Parent == null && ActualTree.ActiveNode.PrevVisibleNode == null)
            {
                textBoxSearch.Focus();
            }
        }

        /// <summary>
        /// The ContextExecution subscriber gets the first chance. The built-in handling runs only
        /// when there is no subscriber or it returns false. The method always reports the click as
        /// handled.
        /// </summary>
        private bool UltraTreeCategoryCustomerProjectTreeToolClick(string toolkey)
        {
            if (ContextExecution == null || !ContextExecution(toolkey))
            {
                switch (toolkey)
                {
                    case "InActive":
                        UpdateInactive();
                        break;
                    // Clears every check and checks the fix path again without expanding, then
                    // rebuilds the checked-id lists.
                    case "FixPath":
                        if (ActualTree.BeforeCheck())
                        {
                            this.ultraTreeCategoryCustomerProjectTree.CheckNodesRecursive(CheckState.Unchecked);
                            this.SelectFixPath(false, lastOnlyDirect);
                            this.GetCheckedNodes(this.ultraTreeCategoryCustomerProjectTree);
                        }
                        break;
                    // For keys such as "bookable" or "Direct": every check is cleared, then
                    // CustomSelect re-checks the nodes that CheckCustomSelectionExecution
                    // approves.
                    default:
                        if (ActualTree.BeforeCheck())
                        {
                            this.ultraTreeCategoryCustomerProjectTree.CheckNodesRecursive(CheckState.Unchecked);
                            this.ultraTreeCategoryCustomerProjectTree.CustomSelect(this.ultraTreeCategoryCustomerProjectTree.Nodes, toolkey);
                            this.GetCheckedNodes(this.ultraTreeCategoryCustomerProjectTree);
                        }
                        break;
                }
            }
            

            return true;
        }


        /// <summary>
        /// Reads the "InActive" command state into ShowInactive, then re-runs the filter so
        /// inactive customers and projects show or hide together. Nothing changes when BeforeCheck
        /// refuses.
        /// </summary>
        private void UpdateInactive()
        {
            if (ActualTree.BeforeCheck())
            {
                ShowInactive = ActualTree.GetContextCheckState("InActive");
                SetVisibility(lastStates, lastWithDirect, lastActiveCustomer, lastActiveProject, ShowInactive, ShowInactive, lastStartDate, lastFinishDate, lastFilterTime, lastShowOnlyPlannedProjects, false, false, withTask, lastOnlyDirect);
            }
            
        }

        private void UltraTreeCategoryCustomerProjectTreeCustomSizeChanged(object sender, EventArgs e)
        {
            if (CustomSizeChanged != null)
            {
                CustomSizeChanged(this, new EventArgs());
            }
        }

        /// <summary>
        /// Stores the target and the onlyDirect mode for later re-application, then checks the
        /// target at once.
        /// </summary>
        public void InitFixPath(PrimeStructureDescription desc, bool doExpand, bool onlyDirect)
        {
            lastOnlyDirect = onlyDirect;
            this.description = desc;
            this.SelectFixPath(doExpand, onlyDirect);
        }

        /// <summary>
        /// Checks the Path to the specified Node
        /// </summary>
        public void SelectFixPath(bool doExpand, bool onlyDirect)
        {
            UltraTreeNode ourNode = null;
            switch (this.description.TreeSelectionType)
            {
                case PrimeSelectionType.Area:

                    switch (this.description.Area)
                    {
                        case "K":
                            ourNode = this.ultraTreeCategoryCustomerProjectTree.GetNodeByKey("AreaCustomer");
                            break;
                        case "I":
                            ourNode = this.ultraTreeCategoryCustomerProjectTree.GetNodeByKey("AreaInternal");
                            break;
                        case "P":
                            ourNode = this.ultraTreeCategoryCustomerProjectTree.GetNodeByKey("AreaProduct");
                            break;
                    }

                    break;
                case PrimeSelectionType.Category:
                    // The prompt appears whenever the node exists but is hidden, for whatever
                    // filter hid it. Answering yes re-runs the filter with inactive items shown
                    // before the node is looked up again below.
                    if (!ShowInactive && canShowInactive)
                    {
                        var node =
                            ultraTreeCategoryCustomerProjectTree.GetNodeByKey("Category" +
                                                                              description.CategoryId.ToString());
                        if (node != null && !node.Visible)
                        {
                            if (MessageBox.Show(
                                "Die von Ihnen gewählte Kategorie ist deaktiviert!" + Environment.NewLine +
                                "Möchten Sie deaktivierte Elemente mit anzeigen?", "Deaktivierte anzeigen?",
                                MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) ==
                                DialogResult.Yes)
                            {
                                SetShowInActive(true);
                            }
                        }
                    }
                    // The node is looked up again after the prompt, because SetShowInActive may
                    // have changed the tree's visibility.
                    ourNode = this.ultraTreeCategoryCustomerProjectTree.GetNodeByKey("Category" + this.description.CategoryId.ToString());

                    break;
                case PrimeSelectionType.Customer:
                    if (!ShowInactive && canShowInactive)
                    {
                        var node =
                            ultraTreeCategoryCustomerProjectTree.GetNodeByKey("Customer" +
                                                                              description.CustomerId.ToString());
                        if (node != null && !node.Visible)
                        {
                            if (MessageBox.Show(
                                "Der von Ihnen gewählte Kunde ist deaktiviert!" + Environment.NewLine +
                                "Möchten Sie deaktivierte Elemente mit anzeigen?", "Deaktivierte anzeigen?",
                                MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) ==
                                DialogResult.Yes)
                            {
                                SetShowInActive(true);
                            }
                        }
                    }
                    ourNode = this.ultraTreeCategoryCustomerProjectTree.GetNodeByKey("Customer" + this.description.CustomerId.ToString());
                    break;
                case PrimeSelectionType.Project:
                    if (!ShowInactive && canShowInactive)
                    {
                        // Same prompt as for categories and customers, here for a hidden project
                        // node.
                        UltraTreeNode node = ultraTreeCategoryCustomerProjectTree.GetNodeByKey("Project" + description.ProjectId.ToString());
                        if (node != null && !node.Visible)
                        {
                            if (MessageBox.Show("Das von Ihnen gewählte Projekt ist deaktiviert!" + Environment.NewLine + "Möchten Sie deaktivierte Elemente mit anzeigen?", "Deaktivierte anzeigen?", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                            {
                                SetShowInActive(true);
                            }
                        }
                    }
                    ourNode = this.ultraTreeCategoryCustomerProjectTree.GetNodeByKey("Project" + this.description.ProjectId.ToString());
                    break;
            }

            if (ourNode != null)
            {
                // With onlyDirect, a customer resolves to its first child when that child is its
                // "<Direktbuchungen>" node, which AddProject adds before the projects.
                if (onlyDirect && ourNode.Key.StartsWith("Customer") && ourNode.Nodes.Count > 0 && ourNode.Nodes[0].Cells["text"].Value.ToString() == "<Direktbuchungen>")
                {
                    ourNode = ourNode.Nodes[0];
                }
                // Checks the resolved node. The arguments after the state are passed to the tree's
                // own SetCheckState.
                this.ultraTreeCategoryCustomerProjectTree.SetCheckState(ourNode.Key, CheckState.Checked, true, true);
                // Collects node texts from the node up to its root, so the list runs leaf first
                // and is reversed when SelectedPath is built.
                List<string> pathByHand = new List<string>();
                UltraTreeNode workerNode = ourNode;
                while (workerNode != null)
                {
                    pathByHand.Add(workerNode.Cells["text"].Value.ToString());
                    workerNode = workerNode.Parent;
                }

                this.SelectedPath = string.Empty;
                this.SelectedKey = ourNode.Key;
                // A "<Direktbuchungen>" node has no meaningful name of its own, so the item is
                // named after its parent.
                this.SelectedItem = ourNode.Cells["text"].Value.ToString() == "<Direktbuchungen>" ? ourNode.Parent.Cells["text"].Value.ToString() : ourNode.Cells["text"].Value.ToString();
                if (ourNode.Key == "AreaCustomer" || ourNode.Key == "AreaInternal" || ourNode.Key == "AreaProduct")
                {
                    this.SelectedItemType = "Bereich";
                }
                else if (ourNode.Key.StartsWith("Category"))
                {
                    this.SelectedItemType = "Kategorie";
                }
                else if (ourNode.Key.StartsWith("Customer"))
                {
                    this.SelectedItemType = ((CustomerData)ourNode.Tag).CustomerIsProduct ? "Produkt" : "Kunde";
                }
                else if (ourNode.Key.StartsWith("Project"))
                {
                    // A customer's hidden-project node has a "Project" key and "<Direktbuchungen>"
                    // text, and its parent customer decides between "Produkt" and "Kunde".
                    if (ourNode.Cells["text"].Value.ToString() == "<Direktbuchungen>" && ourNode.Parent.Key.StartsWith("Customer"))
                    {
                        this.SelectedItemType = ((CustomerData)ourNode.Parent.Tag).CustomerIsProduct ? "Produkt" : "Kunde";

                    }
                    else
                    {
                        // CustomerId 1 is the id GetRootNodes gives the internal area's customer,
                        // so such projects are labeled as internal.
                        this.SelectedItemType = ((ProjectData)ourNode.Tag).CustomerId == 1 ? "Internes Projekt" : "Projekt";
                    }
                }

                this.SelectedPath = string.Empty;
                // Walks the collected texts from the root end. For example, [Web, Alpha, Kunden]
                // becomes "Kunden\Alpha\Web", with no trailing separator.
                for (int i = pathByHand.Count - 1; i >= 0; i--)
                {
                    this.SelectedPath = this.SelectedPath + pathByHand[i] + (i > 0 ? "\\" : string.Empty);
                }

                if (doExpand)
                {
                    // Expands every ancestor of the checked node and scrolls each one into view,
                    // so the checked node becomes reachable.
                    workerNode = ourNode.Parent;
                    while (workerNode != null)
                    {
                        workerNode.Expanded = true;
                        workerNode.BringIntoView();
                        workerNode = workerNode.Parent;
                    }
                }
                if (workerNode != null)
                {
                    workerNode.BringIntoView();
                    if (workerNode.Control != null)
                    {
                        ActualTree.ScrollControlIntoView(workerNode.Control);
                    }
                }
            }
        }

        /// <summary>
        /// Sets the "InActive" command state, then applies it through UpdateInactive, so the filter
        /// re-runs only if BeforeCheck allows.
        /// </summary>
        public void SetShowInActive(bool setTo)
        {
            ActualTree.SetContextCheckState("InActive", setTo, true);
            UpdateInactive();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Builds the phase dictionary and hours per day first, because AddProject reads both for
        /// tooltips. The root order is Intern (when WithIntern), Kunden, then Produkte (when
        /// WithProducts).
        /// </summary>
        private void GetRootNodes()
        {
            List<ProjektPhaseData> phases = CacheManager.Instance.ProjectPhaseCache.GetAll();
            stateDictionary = new Dictionary<int, string>();
            hoursPerDay = CacheManager.Instance.PrimeSettings.HoursPerDay;
            foreach (ProjektPhaseData item in phases)
            {
                stateDictionary.Add(item.Id, item.Bezeichnung);
            }

            // Always true here, so the customer area is always added as a root node and passed as
            // the parent.
            bool onlyShowCustomer = true;

            if (CacheManager.Instance.PrimeSettings.WithIntern)
            {
                UltraTreeNode internalNode = ultraTreeCategoryCustomerProjectTree.GetNewNode("AreaInternal", "Intern", null, 0);
                if(!MultiSelect)
                {
                    internalNode.Override.NodeStyle = NodeStyle.OptionButton;
                }
                ultraTreeCategoryCustomerProjectTree.SetImage(internalNode, ResourceHelper.GetImage("AreaProject16"));
                // The internal area is tagged with a synthetic active customer with id 1.
                // AddInternal loads that customer's projects, and SetVisibility applies its
                // customer activity rule only to ids above 1.
                CustomerData internalCustomer = new CustomerData();
                internalCustomer.Id = 1;
                internalCustomer.ItemActive = true;
                internalNode.Tag = internalCustomer;
                internalNode.Cells["tooltip"].Value = "Interne Projekte";
                // tempData holds the node's backslash path, which children extend for their own
                // paths and tooltips.
                internalNode.Cells["tempData"].Value = internalNode.Cells["tooltip"].Value;
                ultraTreeCategoryCustomerProjectTree.Nodes.Add(internalNode);
                this.AddInternal(internalNode);
            }

            UltraTreeNode customerNode = ultraTreeCategoryCustomerProjectTree.GetNewNode("AreaCustomer", "Kunden", null, 0);
            customerNode.Cells["tooltip"].Value = "Kunden";
            customerNode.Cells["tempData"].Value = customerNode.Cells["tooltip"].Value;
            
            if (!MultiSelect)
            {
                customerNode.Override.NodeStyle = NodeStyle.OptionButton;
            }

            if (onlyShowCustomer)
            {
                ultraTreeCategoryCustomerProjectTree.SetImage(customerNode, ResourceHelper.GetImage("AreaCustomer16"));
                ultraTreeCategoryCustomerProjectTree.Nodes.Add(customerNode);
            }
            this.AddCustomerOrProduct(onlyShowCustomer ? customerNode : null, true);

            if (CacheManager.Instance.PrimeSettings.WithProducts)
            {
                UltraTreeNode productRoot = ultraTreeCategoryCustomerProjectTree.GetNewNode("AreaProduct", "Produkte", null, 0);
                productRoot.Cells["tooltip"].Value = "Produkte";
                productRoot.Cells["tempData"].Value = productRoot.Cells["tooltip"].Value;
                if (!MultiSelect)
                {
                    productRoot.Override.NodeStyle = NodeStyle.OptionButton;
                }
                ultraTreeCategoryCustomerProjectTree.SetImage(productRoot, ResourceHelper.GetImage("AreaProduct16"));
                ultraTreeCategoryCustomerProjectTree.Nodes.Add(productRoot);
                this.AddCustomerOrProduct(productRoot, false);
            }
        }

        /// <summary>
        /// level counts the parent and all its ancestors, so a root parent gives 1. It is the depth
        /// passed to GetNewNode for the children.
        /// </summary>
        private void AddInternal(UltraTreeNode parent)
        {
            int level = 0;
            UltraTreeNode workingNode = parent;
            while (workingNode != null)
            {
                level++;
                workingNode = workingNode.Parent;
            }

            // The projects of customer id 1 are the internal projects.
            List<int> projects = CacheManager.Instance.ReportStructure.GetProjectsByCustomer(1, !this.onlyResponsible);

            // With categories shown, each internal category gets a node holding only its own
            // projects; AddProject filters them by categoryId. Otherwise all internal projects sit
            // directly under the area. No customer is passed, so no hidden-project node is added
            // here.
            if (CacheManager.Instance.PrimeSettings.WithCategories && UserInterfaceSettings.Instance.ShowCategories)
            {
                List<CategoryData> values = CacheManager.Instance.CategoryCache.GetAll();

                SortedDictionary<string, CategoryData> sortedCat = new SortedDictionary<string, CategoryData>();

                foreach (CategoryData category in values)
                {
                    if (category.IsInternal)
                    {
                        int i = 0;
                        string name = category.Name;
                        // Duplicate names get a counter suffix, so sorting by name keeps every
                        // entry. For example, three categories named "Ops" become the keys "Ops",
                        // "Ops0" and "Ops1". The node text still uses the plain name.
                        while (sortedCat.ContainsKey(name))
                        {
                            name = category.Name + i;
                            i++;
                        }
                        sortedCat.Add(name, category);
                    }
                }

                foreach (CategoryData category in sortedCat.Values)
                {
                    UltraTreeNode node = ultraTreeCategoryCustomerProjectTree.GetNewNode("Category" + category.Id, category.Name, category, level);
                    node.Cells["tooltip"].Value = (parent == null ? string.Empty : parent.Cells["tooltip"].Value + "\\") + category.Name;
                    node.Cells["tempData"].Value = node.Cells["tooltip"].Value;

                    if (!MultiSelect)
                    {
                        node.Override.NodeStyle = NodeStyle.OptionButton;
                    }
                    ultraTreeCategoryCustomerProjectTree.SetImage(node, ResourceHelper.GetImage("CategoryProject16"));
                    if (parent == null)
                    {
                        ultraTreeCategoryCustomerProjectTree.Nodes.Add(node);
                    }
                    else
                    {
                        parent.Nodes.Add(node);
                    }

                    this.AddProject(node, null, projects, category.Id);
                }
            }
            else
            {
                this.AddProject(parent, null, projects, null);
            }
        }

        /// <summary>
        /// isCustomer is true for the Kunden area and false for Produkte. With categories, the area
        /// receives the non-internal categories of its kind, and with UseProducts off it receives
        /// every non-internal category. Without categories, the customers are listed flat, skipping
        /// hidden ones. With UseProducts on, customers whose product flag does not match the area
        /// are also skipped.
        /// </summary>
        private void AddCustomerOrProduct(UltraTreeNode parent, bool isCustomer)
        {
            int level = 0;
            UltraTreeNode workingNode = parent;
            while (workingNode != null)
            {
                level++;
                workingNode = workingNode.Parent;
            }
            if (CacheManager.Instance.PrimeSettings.WithCategories && UserInterfaceSettings.Instance.ShowCategories)
            {
                SortedDictionary<string, CategoryData> sortedCat = new SortedDictionary<string, CategoryData>();

                List<CategoryData> values = CacheManager.Instance.CategoryCache.GetAll();
                foreach (CategoryData category in values)
                {
                    if (!category.IsInternal)
                    {
                        // When UseProducts is on, the product flag must match the area. When it is
                        // off, every non-internal category passes, and the same categories are
                        // built under both areas.
                        if (category.IsProduct != isCustomer || !PrimeClientSettings.Instance.UseProducts)
                        {
                            string name = category.Name;
                            int i = 0;
                            while (sortedCat.ContainsKey(name))
                            {
                                name = category.Name + i;
                                i++;
                            }
                            sortedCat.Add(name, category);
                        }
                    }
                }

                foreach (CategoryData category in sortedCat.Values)
                {
                    UltraTreeNode node = ultraTreeCategoryCustomerProjectTree.GetNewNode("Category" + category.Id, category.Name, category, level);
                    node.Cells["tooltip"].Value = (parent != null ? parent.Cells["tooltip"].Value + "\\" : string.Empty) + category.Name;
                    node.Cells["tempData"].Value = node.Cells["tooltip"].Value;

                    if (!MultiSelect)
                    {
                        node.Override.NodeStyle = NodeStyle.OptionButton;
                    }

                    ultraTreeCategoryCustomerProjectTree.SetImage(node, category.IsProduct == false ? ResourceHelper.GetImage("CategoryCustomer16") : ResourceHelper.GetImage("CategoryProduct16"));
                    if (parent != null)
                    {
                        parent.Nodes.Add(node);
                    }
                    else
                    {
                        ultraTreeCategoryCustomerProjectTree.Nodes.Add(node);
                    }

                    // Passing !isCustomer makes InitCategoryNode keep only customers of the
                    // matching kind when UseProducts is on.
                    this.InitCategoryNode(node, category.Id, !isCustomer);
                }
            }
            else
            {
                // Customers arrive grouped by category, and the groups are merged into one
                // name-sorted list.
                var values =
                    CacheManager.Instance.ReportStructure.GetCustomersByCategory(!this.onlyResponsible).Values;

                var sortedCustomers = new SortedDictionary<string, CustomerData>();

                foreach (var customersInCat in values)
                {
                    foreach (var customerId in customersInCat)
                    {
                        var customer = CacheManager.Instance.CustomerCache.Get(customerId);
                        if (!customer.IsHidden)
                        {
                            if (isCustomer == customer.CustomerIsProduct && PrimeClientSettings.Instance.UseProducts)
                            {
                                continue;
                            }

                            var name = customer.Name;
                            var i = 0;
                            while (sortedCustomers.ContainsKey(name))
                            {
                                name = customer.Name + i;
                                i++;
                            }
                            sortedCustomers.Add(name, customer);
                        }
                    }
                }

                foreach (var customer in sortedCustomers.Values)
                {
                    if (!customer.IsHidden)
                    {
                        var node = ultraTreeCategoryCustomerProjectTree.GetNewNode("Customer" + customer.Id,
                            customer.Name, customer, level);
                        node.Cells["tempData"].Value = (parent != null
                            ? parent.Cells["tempData"].Value + "\\"
                            : string.Empty) + customer.Name;
                        // The tooltip starts with the path and adds the customer's own tooltip
                        // text after an "Aktiv:" label.
                        node.Cells["tooltip"].Value = node.Cells["tempData"].Value + ":\nAktiv: " + customer.GetToolTip();

                        if (!MultiSelect)
                        {
                            node.Override.NodeStyle = NodeStyle.OptionButton;
                        }

                        ultraTreeCategoryCustomerProjectTree.SetImage(node,
                            customer.CustomerIsProduct
                                ? ResourceHelper.GetImage("Product16")
                                : ResourceHelper.GetImage("Customer16"));
                        if (parent != null)
                        {
                            parent.Nodes.Add(node);
                        }
                        else
                        {
                            ultraTreeCategoryCustomerProjectTree.Nodes.Add(node);
                        }

                        this.AddProject(node, customer,
                            CacheManager.Instance.ReportStructure.GetProjectsByCustomer(customer.Id, !this.onlyResponsible), null);
                    }
                }
            }
        }

        /// <summary>
        /// Adds a parent's project nodes in name order. Hidden projects are not listed. One of them
        /// only triggers the "&lt;Direktbuchungen&gt;" node, which needs a customer and is added
        /// before the projects; SelectFixPath relies on that position. A categoryId, when given,
        /// filters the visible projects only.
        /// </summary>
        private void AddProject(UltraTreeNode parent, CustomerData customer, IEnumerable<int> projectIdList, int? categoryId)
        {
            int level = 0;
            UltraTreeNode workingNode = parent;
            while (workingNode != null)
            {
                level++;
                workingNode = workingNode.Parent;
            }

            ProjectData hiddenProjectData = null;
            SortedDictionary<string, ProjectData> sortedProjects = new SortedDictionary<string, ProjectData>();
            foreach (int id in projectIdList)
            {
                ProjectData project = CacheManager.Instance.ProjectCache.Get(id);
                if (!project.IsHidden)
                {
                    // With a category filter, only projects of that category are kept. Hidden
                    // projects are not filtered by category.
                    if (categoryId.HasValue && project.CategoryId != categoryId)
                    {
                        continue;
                    }
                    string name = project.Name;
                    int i = 0;
                    while (sortedProjects.ContainsKey(name))
                    {
                        name = project.Name + i;
                        i++;
                    }
                    sortedProjects.Add(name, project);
                }
                else
                {
                    hiddenProjectData = project;
                }
            }

            if (hiddenProjectData != null && customer != null)
            {
                // The node is tagged with the customer's hidden project from the cache, not with
                // whichever hidden project was seen last in the list.
                hiddenProjectData = CacheManager.Instance.GetHiddenCustomerProject(customer.Id);

                // Its key has the plain "Project" prefix and it carries the hidden project as its
                // tag. That is how GetCheckedNodes and SetVisibility tell it apart from a
                // project's own direct child.
                UltraTreeNode subNode = ultraTreeCategoryCustomerProjectTree.GetNewNode("Project" + hiddenProjectData.Id, "<Direktbuchungen>", hiddenProjectData, level);
                subNode.Cells["tooltip"].Value = "Buchungen Direkt auf " + (parent == null ? string.Empty : parent.Cells["tempData"].Value);
                if (parent != null)
                {
                    subNode.Cells["image"].Appearance.ImageBackground = parent.Cells["image"].Appearance.ImageBackground;
                }
                ultraTreeCategoryCustomerProjectTree.SetImage(subNode, ResourceHelper.GetImage("Project16"));
                if (parent != null)
                {
                    parent.Nodes.Add(subNode);
                }
                else
                {
                    ultraTreeCategoryCustomerProjectTree.Nodes.Add(subNode);
                }
            }

            foreach (ProjectData project in sortedProjects.Values)
            {
                UltraTreeNode node = ultraTreeCategoryCustomerProjectTree.GetNewNode("Project" + project.Id, project.Name, project, level);
                node.Cells["tempData"].Value = (parent == null ? string.Empty : parent.Cells["tempData"].Value + "\\") + project.Name;
                node.Cells["tooltip"].Value = node.Cells["tempData"].Value + ":\n" + project.GetToolTip(hoursPerDay, stateDictionary);
                ultraTreeCategoryCustomerProjectTree.SetImage(node, ResourceHelper.GetImage("Project16"));

                // Each project gets exactly two children, "<Direktbuchungen>" at index 0 and
                // "<Vorgänge>" at index 1, both without a tag. GetCheckedNodes reads them by those
                // indexes to choose between the negative and the positive project id.
                UltraTreeNode directNode = ultraTreeCategoryCustomerProjectTree.GetNewNode("ProjectDirect" + project.Id, "<Direktbuchungen>", null, level + 1);
                directNode.Cells["tooltip"].Value = "Buchungen Direkt auf " + directNode.Cells["tempData"].Value + ":\n" + project.GetToolTip(hoursPerDay, stateDictionary);
                directNode.Cells["image"].Column.Visible = false;
                node.Nodes.Add(directNode);

                UltraTreeNode tasksNode = ultraTreeCategoryCustomerProjectTree.GetNewNode("ProjectTasks" + project.Id, "<Vorgänge>", null, level + 1);
                tasksNode.Cells["tooltip"].Value = "Buchungen auf Vorgänge von " + directNode.Cells["tempData"].Value + ":\n" + project.GetToolTip(hoursPerDay, stateDictionary);
                tasksNode.Cells["image"].Column.Visible = false;
                node.Nodes.Add(tasksNode);
                // The project node is attached only after its two children have been added.
                if (parent != null)
                {
                    parent.Nodes.Add(node);
                }
                else
                {
                    ultraTreeCategoryCustomerProjectTree.Nodes.Add(node);
                }
            }
        }

        /// <summary>
        /// Adds the customers of one category under its node, sorted by name with counter suffixes
        /// for duplicates. Hidden customers are skipped, and with UseProducts on, customers of the
        /// wrong kind are skipped too. For a category under the Kunden root, level counts the
        /// category and the root, giving 2.
        /// </summary>
        private void InitCategoryNode(UltraTreeNode categoryNode, int categoryId, bool product)
        {
            int level = 0;
            UltraTreeNode workingNode = categoryNode;
            while (workingNode != null)
            {
                level++;
                workingNode = workingNode.Parent;
            }

            SortedList<string, CustomerData> sortedCustomers = new SortedList<string, CustomerData>();
            var values = CacheManager.Instance.ReportStructure.GetCustomersByCategory(!this.onlyResponsible).Values;

            foreach (var customersInCat in values)
            {
                foreach (var customerId in customersInCat)
                {
                    var customer = CacheManager.Instance.CustomerCache.Get(customerId);
                    if (!customer.IsHidden)
                    {
                        if (PrimeClientSettings.Instance.UseProducts && product != customer.CustomerIsProduct)
                        {
                            continue;
                        }

                        if (customer.CategoryId != categoryId)
                        {
                            continue;
                        }

                        var name = customer.Name;
                        var i = 0;
                        while (sortedCustomers.ContainsKey(name))
                        {
                            name = customer.Name + i;
                            i++;
                        }
                        sortedCustomers.Add(name, customer);
                    }
                }
            }
            foreach (var customer in sortedCustomers.Values)
            {
                if (!customer.IsHidden)
                {
                    var node = ultraTreeCategoryCustomerProjectTree.GetNewNode("Customer" + customer.Id,
                        customer.Name, customer, level);
                    // categoryNode is never null here, so the path is always the category's path
                    // plus the customer name.
                    node.Cells["tempData"].Value = categoryNode.Cells["tempData"].Value
                                                                    + "\\" + customer.Name;
                    node.Cells["tooltip"].Value = node.Cells["tempData"].Value + ":\n" + customer.GetToolTip();
                    ultraTreeCategoryCustomerProjectTree.SetImage(node,
                        customer.CustomerIsProduct
                            ? ResourceHelper.GetImage("Product16")
                            : ResourceHelper.GetImage("Customer16"));


                    if (!MultiSelect)
                    {
                        node.Override.NodeStyle = NodeStyle.OptionButton;
                    }

                    categoryNode.Nodes.Add(node);

                    this.AddProject(node, customer, CacheManager.Instance.ReportStructure.GetProjectsByCustomer(customer.Id, !this.onlyResponsible), null);
                }
            }
        }

        private void RaiseValueChangedEvent()
        {
            if (this.ValueChanged != null)
            {
                this.ValueChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Retrieves the state of all checked Nodes and raises the ValueChangedEvent
        /// </summary>
        private void SimpleGetCheckedNodes(object sender, NodeEventArgs nodeEventArgs)
        {
            if (this.ultraTreeCategoryCustomerProjectTree.IsChecking)
            {
                return;
            }

            this.GetCheckedNodes(this.ultraTreeCategoryCustomerProjectTree);
        }

        /// <summary>
        /// Retrieves the state of all checked Nodes
        /// </summary>
        private void GetCheckedNodes(BaseCheckboxTree tree)
        {
            this.CheckedCategories = new List<int>();
            this.CheckedCustomers = new List<int>();
            this.CheckedProjects = new List<int>();
            this.FullyCheckedCategories = new List<int>();
            this.FullyCheckedCustomers = new List<int>();
            this.FullyCheckedProjects = new List<int>();
            this.GetCheckedNodes(this.ultraTreeCategoryCustomerProjectTree.Nodes);
            this.RaiseValueChangedEvent();
        }

        /// <summary>
        /// A node counts when it is visible, or when the toggle is on and the search removed it.
        /// Checked* lists take checked or indeterminate nodes, FullyChecked* only fully checked
        /// ones, and Contains guards prevent duplicates.
        /// </summary>
        private List<int> GetCheckedNodes(TreeNodesCollection nodes)
        {
            List<int> nodeReturn = new List<int>();

            foreach (UltraTreeNode node in nodes)
            {
                if (node.Visible || (checkBoxGetAll.Checked && (removedBySearch.Contains(node.Key))))
                {
                    CategoryData category = node.Tag as CategoryData;
                    CustomerData customer = node.Tag as CustomerData;
                    ProjectData project = node.Tag as ProjectData;
                    ProjectData visibleProject = project != null && !project.IsHidden ? project : null;
                    ProjectData hiddenProject = project != null && project.IsHidden ? project : null;

                    if (this.ultraTreeCategoryCustomerProjectTree.IsCheckedOrInDeterminate(node.Key))
                    {
                        if (hiddenProject != null && !this.CheckedProjects.Contains(hiddenProject.Id))
                        {
                            this.CheckedProjects.Add(hiddenProject.Id);
                        }

                        if (category != null && !this.CheckedCategories.Contains(category.Id))
                        {
                            this.CheckedCategories.Add(category.Id);
                        }

                        if (customer != null && !this.CheckedCustomers.Contains(customer.Id))
                        {
                            this.CheckedCustomers.Add(customer.Id);
                        }

                        if (visibleProject != null && !this.CheckedProjects.Contains(visibleProject.Id))
                        {
                            // With visible children, a project contributes by child. If project 42
                            // has only "<Direktbuchungen>" checked, -42 is added; if only
                            // "<Vorgänge>" is checked, 42 is added; if both are, both ids are
                            // added. Without visible children, the plain id is added.
                            if (node.HasVisibleNodes)
                            {
                                if (ultraTreeCategoryCustomerProjectTree.IsCheckedOrInDeterminate(node.Nodes[0].Key))
                                {
                                    this.CheckedProjects.Add(visibleProject.Id * -1);
                                }
                                if (ultraTreeCategoryCustomerProjectTree.IsCheckedOrInDeterminate(node.Nodes[1].Key))
                                {
                                    this.CheckedProjects.Add(visibleProject.Id);
                                }
                            }
                            else
                            {
                                this.CheckedProjects.Add(visibleProject.Id);
                            }
                        }
                    }

                    if (this.ultraTreeCategoryCustomerProjectTree.IsChecked(node.Key))
                    {
                        if (hiddenProject != null && !this.FullyCheckedProjects.Contains(hiddenProject.Id))
                        {
                            this.FullyCheckedProjects.Add(hiddenProject.Id);
                        }

                        if (category != null && !this.FullyCheckedCategories.Contains(category.Id))
                        {
                            this.FullyCheckedCategories.Add(category.Id);
                        }

                        if (customer != null && !this.FullyCheckedCustomers.Contains(customer.Id))
                        {
                            this.FullyCheckedCustomers.Add(customer.Id);
                        }

                        if (visibleProject != null && !this.FullyCheckedProjects.Contains(visibleProject.Id))
                        {
                            if (node.HasVisibleNodes)
                            {
                                if (ultraTreeCategoryCustomerProjectTree.IsChecked(node.Nodes[0].Key))
                                {
                                    this.FullyCheckedProjects.Add(visibleProject.Id * -1);
                                }
                                if (ultraTreeCategoryCustomerProjectTree.IsChecked(node.Nodes[1].Key))
                                {
                                    this.FullyCheckedProjects.Add(visibleProject.Id);
                                }
                            }
                            else
                            {
                                this.FullyCheckedProjects.Add(visibleProject.Id);
                            }
                        }
                    }
                    
                }

                if (node.HasNodes)
                {
                    // && binds before ||, so the walk descends into visible nodes that are checked
                    // or indeterminate, or, with the toggle on, into nodes the search removed.
                    // Unchecked visible subtrees are skipped entirely.
                    if (node.Visible && this.ultraTreeCategoryCustomerProjectTree.IsCheckedOrInDeterminate(node.Key) || ( checkBoxGetAll.Checked && removedBySearch.Contains(node.Key)))
                    {
                        List<int> nodeResult = this.GetCheckedNodes(node.Nodes);

                        foreach (int item in nodeResult)
                        {
                            nodeReturn.Add(item);
                        }
                    }
                }
            }

            return nodeReturn;
        }

        /// <summary>
        /// Runs the recursive filter from the root nodes. Check events are switched off and layout
        /// is suspended meanwhile, so SetCheckState calls during the pass do not trigger rebuilds.
        /// The "Direct" command is shown only with withDirect, and the checked-id lists are rebuilt
        /// once at the end.
        /// </summary>
        public void SetVisibility(List<int> state, bool withDirect, bool activeCustomer, bool activeProject, bool inActiveCustomer, bool inActiveProject, DateTime startDate, DateTime finishDate, bool filterTime, bool showOnlyPlannedProjects, bool fixPath, bool setCheck, bool addTask, bool onlyDirect = false)
        {
            // The search-removed keys are collected afresh by each pass.
            removedBySearch = new List<string>();
            ultraTreeCategoryCustomerProjectTree.RaiseTreeCheckChangeEvent = false;
            ultraTreeCategoryCustomerProjectTree.BeginUpdate();
            ultraTreeCategoryCustomerProjectTree.SuspendLayout();
            SetVisibility(state, withDirect, activeCustomer, activeProject, inActiveCustomer, inActiveProject, ultraTreeCategoryCustomerProjectTree.Nodes, startDate, finishDate, filterTime, showOnlyPlannedProjects, fixPath, setCheck, addTask);
            ultraTreeCategoryCustomerProjectTree.EndUpdate();
            ultraTreeCategoryCustomerProjectTree.ResumeLayout();
            ultraTreeCategoryCustomerProjectTree.RaiseTreeCheckChangeEvent = true;

            ultraTreeCategoryCustomerProjectTree.SetToolVisible("Direct", withDirect);
            // With fixPath, the root nodes are unchecked and the stored description is checked
            // again with its ancestors expanded. This reads the description that InitFixPath
            // stored.
            if (fixPath)
            {
                foreach (UltraTreeNode item in ultraTreeCategoryCustomerProjectTree.Nodes)
                {
                    ultraTreeCategoryCustomerProjectTree.SetCheckState(item.Key, CheckState.Unchecked, true);
                }
                InitFixPath(description, true, onlyDirect);                
            }

            GetCheckedNodes(ultraTreeCategoryCustomerProjectTree);
        }

        public void MassCheckNodesRecursive(CheckState checkState, bool includeInvisible)
        {
            ultraTreeCategoryCustomerProjectTree.MassCheckNodesRecursive(checkState, includeInvisible);
        }
        public void CheckNodesRecursive(CheckState checkState)
        {
            ultraTreeCategoryCustomerProjectTree.CheckNodesRecursive(checkState);
        }
        public void CheckNodesRecursive(CheckState checkState, bool includeInvisible)
        {
            ultraTreeCategoryCustomerProjectTree.CheckNodesRecursive(checkState, includeInvisible);
        }

        /// <summary>
        /// Filters one node collection and recurses into children before deciding the visibility of
        /// container nodes, so a container sees its children's final state. Every recursion level
        /// rewrites the last* fields with the same values.
        /// </summary>
        private void SetVisibility(List<int> state, bool withDirect, bool activeCustomer, bool activeProject, bool inActiveCustomer, bool inActiveProject, TreeNodesCollection nodes, DateTime startDate, DateTime finishDate, bool filterTime, bool showOnlyPlannedProjects, bool fixPath, bool setCheck, bool addTask)
        {
            withTask = addTask;
            lastStates = state;
            lastWithDirect = withDirect;
            lastActiveCustomer = activeCustomer;
            lastActiveProject = activeProject;
            lastInActiveCustomer = inActiveCustomer;
            lastInActiveProject = inActiveProject;
            lastStartDate = startDate;
            lastFinishDate = finishDate;
            lastFilterTime = filterTime;
            lastShowOnlyPlannedProjects = showOnlyPlannedProjects;
            foreach (UltraTreeNode node in nodes)
            {

                bool activeNode = true;
                CustomerData customer = node.Tag as CustomerData;
                ProjectData project = node.Tag as ProjectData;
                ProjectData visibleProject = project != null && !project.IsHidden ? project : null;
                ProjectData hiddenProject = project != null && project.IsHidden ? project : null;

                // Only visible projects and customers carry an activity flag. Every other node
                // counts as active and is drawn black.
                if (visibleProject != null)
                {
                    activeNode = visibleProject.IsActive;
                }

                if (customer != null)
                {
                    activeNode = customer.ItemActive;
                }

                var keepIt = node.Visible;

                // A "<Direktbuchungen>" node shows only with withDirect, and then only when tasks
                // are shown or it is a customer's hidden-project node. A project's own direct
                // child therefore needs withTask as well.
                if (node.Cells["text"].Value.ToString() == "<Direktbuchungen>")
                {
                    keepIt = withDirect && (withTask || hiddenProject != null);
                }
                else if (node.Cells["text"].Value.ToString() == "<Vorgänge>")
                {
                    keepIt = withTask;
                }
                else{
                    
                    node.Override.NodeAppearance.ForeColor = activeNode ? Color.Black : Color.Red;
                    // Customer activity rule: with both flags every customer passes, with
                    // activeCustomer alone only active ones, with inActiveCustomer alone only
                    // inactive ones, and with neither the customer is hidden. The internal area's
                    // customer id 1 is exempt.
                    if (customer != null && customer.Id > 1)
                    {
                        keepIt = (inActiveCustomer && activeCustomer) || (activeCustomer && customer.ItemActive) || (inActiveCustomer && !customer.ItemActive);
                    }

                    if (visibleProject != null)
                    {
                        // Status must be in state. With filterTime, a date that exists must fall
                        // in the window: finish alone, start alone, or with both dates either of
                        // them. For a window from day 10 to day 20, a project from day 5 to 15
                        // passes, while one from day 5 to 25 fails. A project without dates passes
                        // only when filterTime is false. The activity rule for projects matches
                        // the customer rule.
                        if (state.Contains(visibleProject.Status) && (
                            (visibleProject.StartDate == null && visibleProject.FinishDate != null && startDate <= visibleProject.FinishDate && finishDate >= visibleProject.FinishDate) || 
                            (visibleProject.StartDate != null && visibleProject.FinishDate == null && startDate <= visibleProject.StartDate && finishDate >= visibleProject.StartDate) || 
                            (visibleProject.StartDate != null && visibleProject.FinishDate != null && (
                                (startDate <= visibleProject.StartDate && finishDate >= visibleProject.StartDate) ||
                                (startDate <= visibleProject.FinishDate && finishDate >= visibleProject.FinishDate) ||
                                (visibleProject.StartDate == null && visibleProject.FinishDate == null))) || 
                            !filterTime) && ((inActiveProject && activeProject) || (activeProject && visibleProject.IsActive) || (inActiveProject && !visibleProject.IsActive)))
                        {
                            if (showOnlyPlannedProjects)
                            {
                                // When only planned projects are wanted, PlannedEffort must be set
                                // and above zero.
                                keepIt = (visibleProject.PlannedEffort != null && visibleProject.PlannedEffort.Value > 0);
                            }
                            else
                            {
                                keepIt = true;
                            }

                        }
                        else
                        {
                            keepIt = false;
                        }

                        bool found = false;
                        // A project also matches when any ancestor's text contains the search
                        // text, so searching for a customer name keeps all of that customer's
                        // projects.
                        if (textBoxSearch.Text != string.Empty)
                        {
                            UltraTreeNode workerNode = node.Parent;
                            while (!found && workerNode != null)
                            {
                                if (workerNode.Cells["text"].Value.ToString().ToLower().Contains(textBoxSearch.Text.ToLower()))
                                {
                                    found = true;
                                    break;
                                }
                                workerNode = workerNode.Parent;
                            }
                        }

                        // Matching ignores case. An empty search lets every project pass.
                        bool passesSearch = ((textBoxSearch.Text == string.Empty || visibleProject.Name.ToLower().Contains(textBoxSearch.Text.ToLower()))) || found;
                        keepIt &= passesSearch;

                        // A project failing the search is recorded together with all its
                        // ancestors, so the toggle mode can still count and descend into them in
                        // GetCheckedNodes.
                        if (!passesSearch)
                        {
                            UltraTreeNode workerNode = node;
                            while (workerNode != null)
                            {
                                if (!removedBySearch.Contains(workerNode.Key))
                                {
                                    removedBySearch.Add(workerNode.Key);
                                }

                                workerNode = workerNode.Parent;
                            }
                        }

                    }

                    // With setCheck and no fixPath, every node kept so far is checked, including
                    // categories and customers.
                    if (keepIt && !fixPath && setCheck)
                    {
                        ultraTreeCategoryCustomerProjectTree.SetCheckState(node.Key, CheckState.Checked, false);
                    }
                    if (node.HasNodes)
                    {
                        SetVisibility(state, withDirect, activeCustomer, activeProject, inActiveCustomer, inActiveProject, node.Nodes, startDate, finishDate, filterTime, showOnlyPlannedProjects, fixPath, setCheck, addTask);
                    }
                }

   
                // Containers are categories, kept customers and the three area roots. A container
                // stays visible only if a visible child is a real entry, or, with an empty search,
                // a direct or task child while those are shown, or if its own text matches a
                // non-empty search. As a result, a category without visible entries disappears.
                if (node.Tag is CategoryData || (customer != null && keepIt)
                    || node.Cells["Text"].Value.ToString() == "Kunden"
                    || node.Cells["Text"].Value.ToString() == "Intern"
                    || node.Cells["Text"].Value.ToString() == "Produkte")
                {
                    bool containsVisibleProject = false;
                    foreach (UltraTreeNode subNode in node.Nodes)
                    {
                        if (subNode.Visible)
                        {
                            if (subNode.Cells["text"].Value.ToString() != "<Direktbuchungen>" && subNode.Cells["text"].Value.ToString() != "<Vorgänge>" || ((textBoxSearch.Text == string.Empty && withDirect) || (textBoxSearch.Text == string.Empty && withTask)))
                            {
                                containsVisibleProject = true;
                                break;
                            }
                        }
                    }
                        
                    keepIt = containsVisibleProject || (node.Cells["text"].Value.ToString().ToLower().Contains(textBoxSearch.Text.ToLower()) && textBoxSearch.Text != string.Empty);
                }

                // Visible is written only when it actually changes.
                if (node.Visible != keepIt)
                {
                    node.Visible = keepIt;
                }
            }

            // After the children of a parent have been processed, the parent's check state is
            // recomputed from them. The root collection has no parent and is skipped.
            if (nodes.Count > 0 && nodes[0].Parent != null)
            {
                ultraTreeCategoryCustomerProjectTree.VerifyParentNodeCheckState(nodes[0], false);
            }
        }

        #endregion

        private void OnTextBoxSearchKeyDown(object sender, KeyEventArgs e)
        {
            // Escape clears the search box. The resulting TextChanged event re-runs the filter.
            if (e.KeyCode == Keys.Escape)
            {
                textBoxSearch.Text = string.Empty;
            }
            else if (e.KeyCode == Keys.Down)
            {
                // Down moves focus to the first visible root node and selects it, clearing any
                // earlier selection.
                foreach (UltraTreeNode vNode in ActualTree.Nodes)                {
                    if (vNode.Visible)
                    {
                        ActualTree.ActualTree.SelectedNodes.Clear();
                        ActualTree.ActualTree.Select();
                        ActualTree.ActualTree.ActiveNode = vNode;
                        ActualTree.ActualTree.ActiveNode.Selected = true;
                        break;
                    }
                }
            }
        }


        /// <summary>
        /// Re-runs the filter with the last arguments whenever the text changes, then expands
        /// everything so matches are visible. When BeforeCheck refuses, the text stays but the tree
        /// keeps its previous filter and the icon does not change.
        /// </summary>
        private void OnTextBoxSearchTextChanged(object sender, EventArgs e)
        {
            if (ActualTree.BeforeCheck())
            {
                if (textBoxSearch.TextLength > 0)
                {
                    buttonClearSearch.Image = (Image)ResourceHelper.GetImage("Delete16");
                    buttonClearSearch.Text = string.Empty;
                }
                else
                {
                    buttonClearSearch.Image = (Image)ResourceHelper.GetImage("Search16");
                    buttonClearSearch.Text = string.Empty;
                }
                SetVisibility(lastStates, lastWithDirect, lastActiveCustomer, lastActiveProject, lastInActiveCustomer, lastInActiveProject, lastStartDate, lastFinishDate, lastFilterTime, lastShowOnlyPlannedProjects, false, false, withTask,lastOnlyDirect);
                ActualTree.ExpandAll();
            }
        }

        /// <summary>
        /// Clearing the text raises TextChanged, which calls BeforeCheck again before filtering.
        /// </summary>
        private void ButtonClearSearchClick(object sender, EventArgs e)
        {
            if (ActualTree.BeforeCheck())
            {
                textBoxSearch.Text = string.Empty;
            }
        }

        #region Component Designer generated code

        /// <summary>
        /// Disposes the designer container that owns the tooltip component, then the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: a search panel 31 pixels tall at the top holds the search box, the
        /// toggle and the clear button, and the tree starts at y 30 below it. The checkbox and
        /// image flags set to false here are switched on by Init.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance nullTextAppearance = new Infragistics.Win.Appearance();
            this.ultraTreeCategoryCustomerProjectTree = new BaseCheckboxTree();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.buttonClearSearch = new System.Windows.Forms.Button();
            this.checkBoxGetAll = new System.Windows.Forms.CheckBox();
            this.textBoxSearch = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTreeCategoryCustomerProjectTree)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxSearch)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraTreeCategoryCustomerProjectTree
            // 
            this.ultraTreeCategoryCustomerProjectTree.ActiveNode = null;
            this.ultraTreeCategoryCustomerProjectTree.AllowCollapse = true;
            this.ultraTreeCategoryCustomerProjectTree.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraTreeCategoryCustomerProjectTree.AutoCheck = false;
            this.ultraTreeCategoryCustomerProjectTree.ExpansionAndCheckOnSameLevel = false;
            this.ultraTreeCategoryCustomerProjectTree.FillExplorer = false;
            this.ultraTreeCategoryCustomerProjectTree.IsChecking = false;
            this.ultraTreeCategoryCustomerProjectTree.IsPivot = false;
            this.ultraTreeCategoryCustomerProjectTree.Location = new System.Drawing.Point(0, 30);
            this.ultraTreeCategoryCustomerProjectTree.MandatoryOptions = null;
            this.ultraTreeCategoryCustomerProjectTree.MandatoryOptionsDefaults = null;
            this.ultraTreeCategoryCustomerProjectTree.MassCheckedNodes = null;
            this.ultraTreeCategoryCustomerProjectTree.Name = "ultraTreeCategoryCustomerProjectTree";
            this.ultraTreeCategoryCustomerProjectTree.PreventRemove = false;
            this.ultraTreeCategoryCustomerProjectTree.RaiseTreeCheckChangeEvent = false;
            this.ultraTreeCategoryCustomerProjectTree.RemoveAfterDrag = false;
            this.ultraTreeCategoryCustomerProjectTree.ShowButton = false;
            this.ultraTreeCategoryCustomerProjectTree.ShowCheckBox = false;
            this.ultraTreeCategoryCustomerProjectTree.ShowImage = false;
            this.ultraTreeCategoryCustomerProjectTree.ShowToolTips = false;
            this.ultraTreeCategoryCustomerProjectTree.Size = new System.Drawing.Size(174, 121);
            this.ultraTreeCategoryCustomerProjectTree.TabIndex = 3;
            this.ultraTreeCategoryCustomerProjectTree.UsePosition = false;
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.buttonClearSearch);
            this.panel1.Controls.Add(this.checkBoxGetAll);
            this.panel1.Controls.Add(this.textBoxSearch);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(174, 31);
            this.panel1.TabIndex = 4;
            // 
            // buttonClearSearch
            // 
            this.buttonClearSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonClearSearch.Location = new System.Drawing.Point(144, 2);
            this.buttonClearSearch.Name = "buttonClearSearch";
            this.buttonClearSearch.Size = new System.Drawing.Size(26, 25);
            this.buttonClearSearch.TabIndex = 1;
            this.buttonClearSearch.TabStop = false;
            this.buttonClearSearch.UseVisualStyleBackColor = true;
            // 
            // checkBoxGetAll
            // 
            this.checkBoxGetAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.checkBoxGetAll.Appearance = System.Windows.Forms.Appearance.Button;
            this.checkBoxGetAll.Location = new System.Drawing.Point(118, 2);
            this.checkBoxGetAll.Name = "checkBoxGetAll";
            this.checkBoxGetAll.Size = new System.Drawing.Size(26, 25);
            this.checkBoxGetAll.TabIndex = 2;
            this.checkBoxGetAll.Text = " I";
            this.checkBoxGetAll.UseVisualStyleBackColor = true;
            // 
            // textBoxSearch
            // 
            this.textBoxSearch.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxSearch.AutoSize = false;
            this.textBoxSearch.Location = new System.Drawing.Point(3, 3);
            this.textBoxSearch.Name = "textBoxSearch";
            this.textBoxSearch.NullText = "Projekte durchsuchen";
            nullTextAppearance.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.textBoxSearch.NullTextAppearance = nullTextAppearance;
            this.textBoxSearch.Size = new System.Drawing.Size(114, 23);
            this.textBoxSearch.TabIndex = 0;
            // 
            // CategoryCustomerProjectTree
            // 
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.ultraTreeCategoryCustomerProjectTree);
            this.Name = "CategoryCustomerProjectTree";
            this.Size = new System.Drawing.Size(174, 151);
            ((System.ComponentModel.ISupportInitialize)(this.ultraTreeCategoryCustomerProjectTree)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textBoxSearch)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
