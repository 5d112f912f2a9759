namespace Prime.Client.Controls {
    
    
    /// <summary>
    ///UserControl<c code="EmployeeTree"/>
    /// </summary>
    /// <beschreibung>
    /// Diese Benuzterkontrolle stellt das Herzstück dar, um in Prime einzelne Mitarbeiter auszuwählen.
    /// 
    /// Der Einsatz wurde in Prime an sehr vielen Stellen flexibel gestaltet.
    /// </beschreibung>
    /// <hinweis>
    /// Hier wird sehr viel Abhängigkeitsspritzung genutzt. Weiie in den Properties ersichtlich können Events registriert und die Benutzerkontrolle somit in einem Feedsbackmodus geschaltet werden.
    /// </hinweis>
    public class EmployeeTree : System.Windows.Forms.UserControl, Prime.ClientInterfaces.ITemplateEditorControl<Prime.Messaging.TeamTemplateMessage> {
        
        private int internalBranchId;
        
        private int internalDepartmentId;
        
        private System.Collections.Generic.List<int> internalEmployeeId;
        
        private bool isReport;
        
        private string reportType;
        
        private bool lastShowInactiveEmployee;
        
        private bool lastShowInactiveDepartment;
        
        private bool lastShowInactiveBranch;
        
        private bool lastShowActiveBranch;
        
        private bool lastShowActiveDepartment;
        
        private bool lastShowActiveEmployee;
        
        private bool singleSelection;
        
        private Prime.DataObjects.EmployeeData currentEmployee;
        
        private bool departmentOnly;
        
        private bool preventTemplateChange;
        
        private System.Collections.Generic.List<string> removedBySearch;
        
        private bool canShowInactive;
        
        private bool preventLoadSelection;
        
        private System.ComponentModel.IContainer components;
        
        private BaseCheckboxTree ultraTreeEmployees;
        
        private System.Windows.Forms.Panel panel1;
        
        private System.Windows.Forms.Button buttonClearSearch;
        
        private Infragistics.Win.UltraWinEditors.UltraTextEditor textBoxSearch;
        
        private System.Windows.Forms.Panel panel2;
        
        private Prime.Client.Controls.TemplateSelectors.UserControlTeamTemplateSelector userControlTeamTemplateSelector;
        
        private System.Windows.Forms.CheckBox checkBoxGetAll;
        
        private System.Windows.Forms.ToolTip toolTip1;
        
        private System.Windows.Forms.Integration.ElementHost elementHost2;
        
        public EmployeeTree() {
            this.InitializeComponent();
            this.buttonClearSearch.Image = ((System.Drawing.Image)(Prime.Client.Resources.ResourceHelper.ResourceHelper.GetImage("Search16")));
            this.CheckedBranches = new System.Collections.Generic.List<int>();
            this.CheckedDepartments = new System.Collections.Generic.List<int>();
            this.CheckedEmployees = new System.Collections.Generic.List<int>();
            this.FullyCheckedBranches = new System.Collections.Generic.List<int>();
            this.FullyCheckedDepartments = new System.Collections.Generic.List<int>();
            this.FullyCheckedEmployees = new System.Collections.Generic.List<int>();
            this.ManualFilter = new System.Collections.Generic.List<int>();
            this.userControlTeamTemplateSelector.TemplateType = "TeamTemplate";
            this.userControlTeamTemplateSelector.UsePopUpEditor = false;
            this.userControlTeamTemplateSelector.EditorControl = this;
            this.userControlTeamTemplateSelector.ShowButtons = true;
            this.userControlTeamTemplateSelector.ShowButtonApply = false;
            this.userControlTeamTemplateSelector.ShowButtonsSave = false;
            this.UseTeams = true;
        }
        
        public bool UseTeams {
            get;
            set;
        }
        
        /// <summary>
        ///        Write an event function that runs on control changing.
        ///        The only trigger is that execution must return true, then nothing else is executed.
        ///        
        ///        </summary>
        public event EmployeeTree.ContextExecutionDelegate ContextExecution;

        /// <summary>
        ///        Write an event function that runs when Value state is changing.
        ///        </summary>
        public event System.EventHandler ValueChanged;
        
        public event System.EventHandler CustomSizeChanged;
        
        public event Prime.ClientInterfaces.TemplateDetailsChangedDelegate TemplateDetailsChanged;
        
        /// <summary>
        ///        The string representing the path, whith \ as a splitter, to the selceted item.
        ///        
        ///        </summary>
        public string SelectedPath {
            get;
            set;
        }
        
        /// <summary>
        ///        The string representing the Name of the selceted item.
        ///        
        ///        </summary>
        public string SelectedItem {
            get;
            set;
        }
        
        /// <summary>
        ///        The string representing the Key of the selceted item.
        ///        
        ///        </summary>
        public string SelectedKey {
            get;
            set;
        }
        
        /// <summary>
        ///        The string representing the Type of the selceted item.
        ///        
        ///        </summary>
        public string SelectedItemType {
            get;
            set;
        }
        
        /// <summary>
        ///        If NegateFilter, true it means that only the selected manual filter items are displayed.,
        ///        
        ///        </summary>
        public bool NegateFilter {
            get;
            set;
        }
        
        /// <summary>
        ///        Determines what active state is currently used to display the tree.
        ///        
        ///        </summary>
        public bool ShowInactive {
            get;
            set;
        }
        
        /// <summary>
        ///        List with Ids of Employee which are negated/Filtered by the manual filter.
        ///        
        ///        </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.DefaultValue(false)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public System.Collections.Generic.List<int> ManualFilter {
            get;
            set;
        }
        
        /// <summary>
        ///        List with Ids of DepartmentData which are in a checked state in the checkbox of tree nodes.
        ///        
        ///        </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.DefaultValue(false)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public System.Collections.Generic.List<int> CheckedDepartments {
            get;
            set;
        }
        
        /// <summary>
        ///        List with Ids of BranchData which are in a checked state in the checkbox of tree nodes.
        ///        
        ///        </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.DefaultValue(false)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public System.Collections.Generic.List<int> CheckedBranches {
            get;
            set;
        }
        
        /// <summary>
        ///        List with Ids of EmployeeData which are in a checked state in the checkbox of tree nodes.
        ///        
        ///        </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.DefaultValue(false)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public System.Collections.Generic.List<int> CheckedEmployees {
            get;
            set;
        }
        
        /// <summary>
        ///        List with Ids of DepartmentData which are in a fully checked state in the checkbox of tree nodes.
        ///        
        ///        </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.DefaultValue(false)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public System.Collections.Generic.List<int> FullyCheckedDepartments {
            get;
            set;
        }
        
        /// <summary>
        ///        List with Ids of BranchData which are in a fully checked state in the checkbox of tree nodes.
        ///        
        ///        </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.DefaultValue(false)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public System.Collections.Generic.List<int> FullyCheckedBranches {
            get;
            set;
        }
        
        /// <summary>
        ///        List with Ids of EmployeeData which are in a fully checked state in the checkbox of tree nodes.
        ///        
        ///        </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.DefaultValue(false)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public System.Collections.Generic.List<int> FullyCheckedEmployees {
            get;
            set;
        }
        
        public decimal CurrentPreferredSize {
            get {
                return (this.ultraTreeEmployees.CurrentPreferredSize + (decimal)((this.panel2.Visible ? this.panel2.Height : 0))) 
                            + ((decimal)(this.panel1.Height - decimal.One));
            }
        }
        
        public BaseCheckboxTree ActualTree {
            get {
                return this.ultraTreeEmployees;
            }
        }
        
        public System.Collections.Generic.List<Infragistics.Win.UltraWinTree.UltraTreeNode> GetNodes(Infragistics.Win.UltraWinTree.TreeNodesCollection nodes) {
            System.Collections.Generic.List<Infragistics.Win.UltraWinTree.UltraTreeNode> result = new System.Collections.Generic.List<Infragistics.Win.UltraWinTree.UltraTreeNode>();
            foreach (Infragistics.Win.UltraWinTree.UltraTreeNode node in nodes) {
                if (node.Visible) {
                    result.Add(node);
                    if ((node.Nodes.Count > 0)) {
                        result.AddRange(this.GetNodes(node.Nodes));
                    }
                }
            }
            return result;
        }

        public void Init(bool hasFixPath, bool addContext, bool report) {
            this.Init(hasFixPath, addContext, report, string.Empty, false, new System.Collections.Generic.List<int>(), false, false);
        }
        
        public void Init(bool hasFixPath, bool addContext, bool report, string nyReportType, bool showInactive) {
            this.Init(hasFixPath, addContext, report, nyReportType, showInactive, new System.Collections.Generic.List<int>(), false, false);
        }
        
        public void Init(bool hasFixPath, bool addContext, bool report, string nyReportType, bool showInActive, System.Collections.Generic.List<int> filter, bool singleSel) {
            this.Init(hasFixPath, addContext, report, nyReportType, showInActive, filter, singleSel, false);
        }

        public void Init(bool hasFixPath, bool addContext, bool report, string nyReportType, bool showInActive, System.Collections.Generic.List<int> filter, bool singleSel, bool onlyDepartment) {
            try {
                this.canShowInactive = (addContext & showInActive);
                this.departmentOnly = onlyDepartment;
                this.ManualFilter = filter;
                this.singleSelection = singleSel;
                if (singleSel) {
                    this.ultraTreeEmployees.MultiSelect = false;
                }
                this.reportType = nyReportType;
                this.isReport = report;
                this.ultraTreeEmployees.AllowCollapse = true;
                this.ultraTreeEmployees.ShowCheckBox = !this.singleSelection;
                this.ultraTreeEmployees.BeginUpdate();
                this.FillTree();
                if (this.singleSelection) {
                    this.ActualTree.ActualTree.AfterActivate += new Infragistics.Win.UltraWinTree.AfterNodeChangedEventHandler(this.SimpleGetCheckedNodes);
                }
                this.ActualTree.ActualTree.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ActualTreeKeyDown);
                this.textBoxSearch.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBoxSearchKeyDown);
                this.textBoxSearch.TextChanged += new System.EventHandler(this.TextBoxSearchTextChanged);
                this.buttonClearSearch.Click += new System.EventHandler(this.ButtonClearSearchClick);
                this.ultraTreeEmployees.CustomSizeChanged += new System.EventHandler(this.UltraTreeEmployeesCustomSizeChanged);
                this.ultraTreeEmployees.CheckChanged += new Infragistics.Win.UltraWinTree.AfterNodeChangedEventHandler(this.SimpleGetCheckedNodes);
                this.ultraTreeEmployees.AfterMassCheckChange += new BaseCheckboxTree.AfterMassCheckChangeDelegate(this.GetCheckedNodes);
                this.ultraTreeEmployees.InitializeTree(new System.Collections.Generic.List<string>(), false, true, true, true);
                if (addContext) {
                    if (showInActive) {
                        this.ultraTreeEmployees.AddContextStateCommand("InActive", "Inaktive anzeigen", false);
                    }
                    if (hasFixPath) {
                        this.ultraTreeEmployees.AddContextCommand("FixPath", "Vorauswahl", false);
                    }
                    this.ultraTreeEmployees.ToolClick += new BaseCheckboxTree.ToolClickDelegate(this.UltraTreeEmployeesToolClick);
                }
                
                System.Windows.Forms.Form findForm = this.FindForm();
                if (Prime.Client.Properties.UserSettings.Default.LastEmployeeSearchCheck == null)
                {
                    Prime.Client.Properties.UserSettings.Default.LastEmployeeSearchCheck = new System.Collections.Generic.Dictionary<string, bool>();
                    Prime.Client.Properties.UserSettings.Default.Save();
                }

                this.toolTip1.SetToolTip(checkBoxGetAll, "Wechselt den Suchmodus zwischen Einfach- und Mehrfachselektion.\r\n" + 
                                                        "Bei einfacher Selektion, werden nur die selektierten und sichtbaren Mitarbeiter ausgewertet.\r\n" +
                                                        "Bei Mehrfachselektion, werden sich angewählte Mitarbeiter auch nach Anpassung der Suche gemerkt.");

                if (findForm != null)
                {
                    if (!Prime.Client.Properties.UserSettings.Default.LastEmployeeSearchCheck.ContainsKey(findForm.Name))
                    {
                        Prime.Client.Properties.UserSettings.Default.LastEmployeeSearchCheck.Add(findForm.Name, false);
                        Prime.Client.Properties.UserSettings.Default.Save();
                    }
                    else
                    {
                        this.checkBoxGetAll.Checked = Prime.Client.Properties.UserSettings.Default.LastEmployeeSearchCheck[findForm.Name];
                    }
                }
                this.checkBoxGetAll.Image = (System.Drawing.Image)((this.checkBoxGetAll.Checked) ? Prime.Client.Resources.ResourceHelper.ResourceHelper.GetImage("EmployeeTreeToggleActive16") : Prime.Client.Resources.ResourceHelper.ResourceHelper.GetImage("EmployeeTreeToggleInActive16"));
                this.checkBoxGetAll.CheckStateChanged += new System.EventHandler(this.CheckBoxGetAllCheckStateChanged);
                this.removedBySearch = new System.Collections.Generic.List<string>();

                if ((Prime.Client.Caching.CacheManager.Instance.PrimeSettings.UseTeams && this.UseTeams)) {
                    System.Nullable<System.Guid> useTemplate = new System.Nullable<System.Guid>(new System.Guid("8AE9E963-A3D6-4DF6-AB78-309F10F9955E"));
                    if (((findForm != null) 
                                && ((hasFixPath == false) 
                                && ((this.NoInitTeams == false) 
                                && (singleSel == false))))) {
                        findForm.Closing += new System.ComponentModel.CancelEventHandler(this.FormClosing);
                        if (Prime.Client.Properties.UserSettings.Default.LastEmployeeTreeTemplate == null)
                        {
                            Prime.Client.Properties.UserSettings.Default.LastEmployeeTreeTemplate = new System.Collections.Generic.Dictionary<string, System.Nullable<System.Guid>>();
                            Prime.Client.Properties.UserSettings.Default.Save();
                        }
                        if (Prime.Client.Properties.UserSettings.Default.LastEmployeeTreeTemplate.ContainsKey(findForm.Name) == false) {
                            Prime.Client.Properties.UserSettings.Default.LastEmployeeTreeTemplate.Add(findForm.Name, new System.Nullable<System.Guid>(new System.Guid("8AE9E963-A3D6-4DF6-AB78-309F10F9955E")));
                            Prime.Client.Properties.UserSettings.Default.Save();
                        }
                        useTemplate = Prime.Client.Properties.UserSettings.Default.LastEmployeeTreeTemplate[findForm.Name];
                        this.HasTeamSelection = !((useTemplate.HasValue && (useTemplate.GetValueOrDefault() == new System.Guid("8AE9E963-A3D6-4DF6-AB78-309F10F9955E"))));
                    }
                    this.userControlTeamTemplateSelector.UsePopUpEditor = false;
                    this.userControlTeamTemplateSelector.CustomEditorControl = this;
                    this.userControlTeamTemplateSelector.ShowButtons = this.currentEmployee.CanEditTeams;
                    this.userControlTeamTemplateSelector.ShowButtonApply = false;
                    this.userControlTeamTemplateSelector.ShowButtonsSave = false;
                    this.userControlTeamTemplateSelector.MayChangeGlobalTemplate = this.currentEmployee.CanEditGlobalTeams;
                    this.userControlTeamTemplateSelector.DefaultId = useTemplate;
                    this.preventLoadSelection = (hasFixPath || this.NoInitTeams);
                    this.userControlTeamTemplateSelector.LoadData();
                    this.ApplyTemplateData(this.userControlTeamTemplateSelector.SelectedTemplate);
                    this.preventLoadSelection = false;
                }
                else {
                    this.panel2.Visible = false;
                    this.ActualTree.Location = new System.Drawing.Point(this.ActualTree.Location.X, this.ActualTree.Location.Y - this.panel2.Height);
                    this.ActualTree.Height += this.panel2.Height;
                }
                this.preventTemplateChange = true;
                this.GetCheckedNodes(this.ultraTreeEmployees);
                this.preventTemplateChange = false;
                this.ultraTreeEmployees.ExpandAll();
                this.ultraTreeEmployees.CollapseAll();
                if ((this.ActualTree.Nodes.Count == 1)) {
                    this.ActualTree.Nodes[0].Expanded = true;
                    if ((this.ActualTree.Nodes[0].Nodes.Count == 1)) {
                        this.ActualTree.Nodes[0].Nodes[0].Expanded = true;
                    }
                }
                this.ultraTreeEmployees.EndUpdate();
                foreach (Infragistics.Win.UltraWinTree.UltraTreeNode node in this.ultraTreeEmployees.Nodes) {
                    if (node.Visible) {
                        node.BringIntoView();
                        break;
                    }
                }
            }
            catch (System.Exception ex) {
                Globals.HandleException(ex, "", false);
            }
        }
        
        /// <summary>
        ///        true if there is at least one team selected and the selection can be used.
        ///        
        ///        </summary>
        public bool HasTeamSelection {
            get;
            set;
        }
        
        /// <summary>
        ///        If true, team selection will be suppressed.
        ///        
        ///        </summary>
        public bool NoInitTeams {
            get;
            set;
        }
        
        public void SetShowInActive(bool setTo) {
            this.ActualTree.SetContextCheckState("InActive", setTo, true);
            this.UpdateInActive();
        }
        
        public void InitFixPath(int branchId, int departmentId, System.Collections.Generic.List<int> employeeId, bool doExpand, bool doCheck) {
            employeeId.Remove(-1);
            this.internalBranchId = branchId;
            this.internalDepartmentId = departmentId;
            this.internalEmployeeId = employeeId;
            this.SetFixPath(doExpand, doCheck);
        }
        
        public void SetFixPath(bool doExpand, bool doCheck) {
            Infragistics.Win.UltraWinTree.UltraTreeNode node;
            if (!(ReferenceEquals(this.internalEmployeeId, null))
                        && (this.internalEmployeeId.Count > 0)) {
                foreach (int toCheck in this.internalEmployeeId) {
                    if (((this.ShowInactive == false) 
                                && (this.canShowInactive == true))) {
                        node = this.ultraTreeEmployees.GetNodeByKey(("Employee" + toCheck.ToString()));
                        if ((!(ReferenceEquals(node, null)) 
                                    && (node.Visible == false))) {
                            if ((System.Windows.Forms.MessageBox.Show(("Der von Ihnen gewählte Mitarbeiter ist deaktiviert!" 
                                            + (System.Environment.NewLine + "Möchten Sie deaktivierte Elemente mit anzeigen?")), "Deakt" +
                                        "ivierte anzeigen?", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button1) 
                                        == System.Windows.Forms.DialogResult.Yes)) {
                                this.SetShowInActive(true);
                            }
                        }
                    }
                    this.SelectItem(this.ultraTreeEmployees.GetNodeByKey(("Employee" + toCheck.ToString())), doCheck, doExpand);
                }
            }
            else {
                if ((this.internalDepartmentId > -1)) {
                    if (((this.ShowInactive == false) 
                                && (this.canShowInactive == true))) {
                        node = this.ultraTreeEmployees.GetNodeByKey(("Department" + this.internalDepartmentId.ToString()));
                        if ((!(ReferenceEquals(node, null)) 
                                    && (node.Visible == false))) {
                            if ((System.Windows.Forms.MessageBox.Show(("Die von Ihnen gewählte Abteilung ist deaktiviert!" + (System.Environment.NewLine + "Möchten Sie deaktivierte Elemente mit anzeigen?")), "Deaktivierte a" +
                                        "nzeigen?", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button1) 
                                        == System.Windows.Forms.DialogResult.Yes)) {
                                this.SetShowInActive(true);
                            }
                        }
                    }
                    this.SelectItem(this.ultraTreeEmployees.GetNodeByKey(("Department" + this.internalDepartmentId.ToString())), doCheck, doExpand);
                }
                else {
                    if ((this.internalBranchId > -1)) {
                        if (((this.ShowInactive == false) 
                                    && (this.canShowInactive == true))) {
                            node = this.ultraTreeEmployees.GetNodeByKey(("Branch" + this.internalBranchId.ToString()));
                            if ((!(ReferenceEquals(node, null)) 
                                        && (node.Visible == false))) {
                                if ((System.Windows.Forms.MessageBox.Show(("Die von Ihnen gewählte Filiale ist deaktiviert!" + (System.Environment.NewLine + "Möchten Sie deaktivierte Elemente mit anzeigen?")), "Deaktivierte" +
                                            " anzeigen?", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button1) 
                                            == System.Windows.Forms.DialogResult.Yes)) {
                                    this.SetShowInActive(true);
                                }
                            }
                        }
                        this.SelectItem(this.ultraTreeEmployees.GetNodeByKey(("Branch" + this.internalBranchId.ToString())), doCheck, doExpand);
                    }
                    else {
                        foreach (Infragistics.Win.UltraWinTree.UltraTreeNode toBeSelected in this.ultraTreeEmployees.Nodes) {
                            this.SelectItem(toBeSelected, doCheck, doExpand);
                        }
                    }
                }
            }
        }
        
        public void ActivateNode(string key) {
            Infragistics.Win.UltraWinTree.UltraTreeNode toSelect = this.ActualTree.GetNodeByKey(key);
            if (!(ReferenceEquals(toSelect, null))) {
                this.SelectItem(toSelect, true, true);
            }
        }
        
        private void SelectItem(Infragistics.Win.UltraWinTree.UltraTreeNode toBeSelected, bool doCheck, bool doExpand) {
            if (!(ReferenceEquals(toBeSelected, null))) {
                System.Collections.Generic.List<string> parents = new System.Collections.Generic.List<string>();
                Infragistics.Win.UltraWinTree.UltraTreeNode parentNode = toBeSelected;
                while (!(ReferenceEquals(parentNode, null))) {
                    if ((parentNode.Tag is Prime.DataObjects.EmployeeData == false)) {
                        parents.Add(parentNode.Text);
                    }
                    parentNode = parentNode.Parent;
                }
                this.SelectedPath = string.Empty;
                this.SelectedKey = toBeSelected.Key;
                this.SelectedItem = toBeSelected.Cells["text"].Value.ToString();
                if (toBeSelected.Key.StartsWith("Branch")) {
                    this.SelectedItemType = "Filiale";
                }
                if (toBeSelected.Key.StartsWith("Department")) {
                    this.SelectedItemType = "Abteilung";
                }
                if (toBeSelected.Key.StartsWith("Employee")) {
                    this.SelectedItemType = "Mitarbeiter";
                }
                for (int i = (parents.Count - 1); (i >= 0); i--) {
                    this.SelectedPath = (this.SelectedPath + (parents[i] + (((i > 0)
                                    ? "\\"
                                    : string.Empty))));
                }
                parentNode = toBeSelected;
                if ((doExpand 
                            && (!(ReferenceEquals(parentNode, null))))) {
                    while (!(ReferenceEquals(parentNode, null))) {
                        parentNode.Expanded = true;
                        parentNode = parentNode.Parent;
                    }
                }
                if (!(ReferenceEquals(parentNode, null))) {
                    parentNode.BringIntoView();
                    if (!(ReferenceEquals(parentNode.Control, null))) {
                        this.ActualTree.ScrollControlIntoView(parentNode.Control);
                    }
                }
                if (doCheck) {
                    if (this.ultraTreeEmployees.MultiSelect) {
                        this.ultraTreeEmployees.SetCheckState(toBeSelected.Key, System.Windows.Forms.CheckState.Checked, true);
                    }
                    this.ActualTree.ActivateNode(toBeSelected.Key);
                }
            }
        }
        
        public void FocusSearch() {
            this.textBoxSearch.Focus();
        }
        
        private void FillTree() {
            this.currentEmployee = Prime.Client.Caching.CacheManager.Instance.EmployeeCache.Get(Prime.Client.Caching.CacheManager.Instance.UserInfo.Id);
            Infragistics.Win.UltraWinTree.UltraTreeNode branchNode;
            Infragistics.Win.UltraWinTree.UltraTreeNode departmentNode;
            Infragistics.Win.UltraWinTree.UltraTreeNode employeeNode;
            System.Collections.Generic.SortedList<string, Prime.DataObjects.BranchData> sortedBranches = new System.Collections.Generic.SortedList<string, Prime.DataObjects.BranchData>();
            foreach (int branchId in Prime.Client.Caching.CacheManager.Instance.ReportStructure.GetBranches(this.reportType)) {
                Prime.DataObjects.BranchData branch = Prime.Client.Caching.CacheManager.Instance.BranchCache.Get(branchId);
                if ((branch.IsHidden == false)) {
                    sortedBranches.Add((branch.Name + branch.Id.ToString()), branch);
                }
            }
            foreach (Prime.DataObjects.BranchData branch in sortedBranches.Values) {
                branchNode = this.ultraTreeEmployees.GetNewNode(("Branch" + branch.Id.ToString()), branch.Name, branch, 0);
                System.Collections.Generic.SortedList<string, Prime.DataObjects.DepartmentData> sortedDepartment = new System.Collections.Generic.SortedList<string, Prime.DataObjects.DepartmentData>();
                foreach (int departmentId in Prime.Client.Caching.CacheManager.Instance.ReportStructure.GetDepartmentsByBranch(this.reportType)[branch.Id]) {
                    Prime.DataObjects.DepartmentData department = Prime.Client.Caching.CacheManager.Instance.DepartmentCache.Get(departmentId);
                    if (((department.IsHidden == false) 
                                && (branch.Id == department.BranchId))) {
                        sortedDepartment.Add((department.Name + department.Id.ToString()), department);
                    }
                }
                foreach (Prime.DataObjects.DepartmentData department in sortedDepartment.Values) {
                    departmentNode = this.ultraTreeEmployees.GetNewNode(("Department" + department.Id.ToString()), department.Name, department, 1);
                    System.Collections.Generic.SortedList<string, Prime.DataObjects.EmployeeData> sortedEmployees = new System.Collections.Generic.SortedList<string, Prime.DataObjects.EmployeeData>();
                    foreach (int employeeId in Prime.Client.Caching.CacheManager.Instance.ReportStructure.GetEmployeesByDepartment(this.reportType)[department.Id]) {
                        Prime.DataObjects.EmployeeData employee = Prime.Client.Caching.CacheManager.Instance.EmployeeCache.Get(employeeId);
                        if ((employee.DepartmentId == department.Id)) {
                            sortedEmployees.Add((employee.ToString() + employee.Id.ToString()), employee);
                        }
                    }
                    foreach (Prime.DataObjects.EmployeeData employee in sortedEmployees.Values) {
                        if ((this.departmentOnly == false)) {
                            employeeNode = this.ultraTreeEmployees.GetNewNode(("Employee" + employee.Id.ToString()), employee.ToString(), employee, 2);
                            departmentNode.Nodes.Add(employeeNode);
                        }
                    }
                    if ((departmentNode.HasNodes || this.departmentOnly)) {
                        branchNode.Nodes.Add(departmentNode);
                    }
                }
                if (branchNode.HasNodes) {
                    this.ultraTreeEmployees.Nodes.Add(branchNode);
                }
            }
        }
        
        private bool UltraTreeEmployeesToolClick(string toolkey) {
            if ((((this.ContextExecution == null) == false)
                        && this.ContextExecution(toolkey))) {
                return true;
            }
            switch (toolkey) {
                case "InActive":
                    this.UpdateInActive();
                    break;
                case "FixPath":
                    if (this.ActualTree.BeforeCheck()) {
                        this.ultraTreeEmployees.CheckNodesRecursive(System.Windows.Forms.CheckState.Unchecked);
                        this.SetFixPath(false, true);
                    }
                    break;
            }
            return true;
        }
        
        private void UpdateInActive() {
            if (this.ActualTree.BeforeCheck()) {
                this.ShowInactive = this.ActualTree.GetContextCheckState("InActive");
                this.SetVisibility(false, false, this.lastShowActiveBranch, this.lastShowActiveDepartment, this.lastShowActiveEmployee, this.ShowInactive, this.ShowInactive, this.ShowInactive);
            }
        }
        
        private void UltraTreeEmployeesCustomSizeChanged(object sender, System.EventArgs e) {
            if ((this.CustomSizeChanged != null)) {
                this.CustomSizeChanged(this, new System.EventArgs());
            }
        }
        
        private void RaiseValueChangedEvent() {
            if ((!(ReferenceEquals(this.ValueChanged, null)))) {
                this.ValueChanged(this, System.EventArgs.Empty);
            }
            if ((this.preventTemplateChange == false)) {
                this.userControlTeamTemplateSelector.RaiseTemplateDetailsChanged(false);
            }
        }
        
        private void SimpleGetCheckedNodes(object sender, Infragistics.Win.UltraWinTree.NodeEventArgs nodeEventArgs) {
            if ((this.ultraTreeEmployees.IsChecking == false)) {
                this.GetCheckedNodes(this.ultraTreeEmployees);
            }
        }
        
        private void GetCheckedNodes(BaseCheckboxTree tree) {
            this.CheckedBranches = new System.Collections.Generic.List<int>();
            this.CheckedDepartments = new System.Collections.Generic.List<int>();
            this.CheckedEmployees = new System.Collections.Generic.List<int>();
            this.FullyCheckedBranches = new System.Collections.Generic.List<int>();
            this.FullyCheckedDepartments = new System.Collections.Generic.List<int>();
            this.FullyCheckedEmployees = new System.Collections.Generic.List<int>();
            this.GetCheckedNodes(this.ultraTreeEmployees.Nodes);
            this.RaiseValueChangedEvent();
        }

        private System.Collections.Generic.List<int> GetCheckedNodes(Infragistics.Win.UltraWinTree.TreeNodesCollection nodes) {
            System.Collections.Generic.List<int> result = new System.Collections.Generic.List<int>();
            if (this.singleSelection) {
                if ((!(ReferenceEquals(this.ActualTree.ActualTree.ActiveNode, null)))) {
                    Prime.DataObjects.BranchData branchData = (this.ActualTree.ActualTree.ActiveNode.Tag as Prime.DataObjects.BranchData);
                    Prime.DataObjects.DepartmentData departmentData = (this.ActualTree.ActualTree.ActiveNode.Tag as Prime.DataObjects.DepartmentData);
                    Prime.DataObjects.EmployeeData employeeData = (this.ActualTree.ActualTree.ActiveNode.Tag as Prime.DataObjects.EmployeeData);
                    if ((!(ReferenceEquals(branchData, null)))) {
                        this.CheckedBranches.Add(branchData.Id);
                    }
                    if ((!(ReferenceEquals(departmentData, null)))) {
                        this.CheckedDepartments.Add(departmentData.Id);
                    }
                    if ((!(ReferenceEquals(employeeData, null)))) {
                        this.CheckedEmployees.Add(employeeData.Id);
                    }
                }
            }
            else {
                foreach (Infragistics.Win.UltraWinTree.UltraTreeNode node in nodes) {
                    if ((node.Visible 
                                || (this.checkBoxGetAll.Checked 
                                && this.removedBySearch.Contains(node.Key)))) {
                        if (this.ultraTreeEmployees.IsCheckedOrInDeterminate(node.Key)) {
                            Prime.DataObjects.BranchData branchData = (node.Tag as Prime.DataObjects.BranchData);
                            Prime.DataObjects.DepartmentData departmentData = (node.Tag as Prime.DataObjects.DepartmentData);
                            Prime.DataObjects.EmployeeData employeeData = (node.Tag as Prime.DataObjects.EmployeeData);
                            if ((!(ReferenceEquals(branchData, null)) 
                                        && !this.CheckedBranches.Contains(branchData.Id))) {
                                this.CheckedBranches.Add(branchData.Id);
                            }
                            if ((!(ReferenceEquals(departmentData, null)) 
                                        && !this.CheckedDepartments.Contains(departmentData.Id))) {
                                this.CheckedDepartments.Add(departmentData.Id);
                            }
                            if ((!(ReferenceEquals(employeeData, null)) 
                                        && !this.CheckedEmployees.Contains(employeeData.Id))) {
                                this.CheckedEmployees.Add(employeeData.Id);
                            }
                        }
                        if (this.ultraTreeEmployees.IsChecked(node.Key)) {
                            Prime.DataObjects.BranchData branchData = (node.Tag as Prime.DataObjects.BranchData);
                            Prime.DataObjects.DepartmentData departmentData = (node.Tag as Prime.DataObjects.DepartmentData);
                            Prime.DataObjects.EmployeeData employeeData = (node.Tag as Prime.DataObjects.EmployeeData);
                            if ((!(ReferenceEquals(branchData, null)) 
                                        && !this.FullyCheckedBranches.Contains(branchData.Id))) {
                                this.FullyCheckedBranches.Add(branchData.Id);
                            }
                            if ((!(ReferenceEquals(departmentData, null)) 
                                        && !this.FullyCheckedDepartments.Contains(departmentData.Id))) {
                                this.FullyCheckedDepartments.Add(departmentData.Id);
                            }
                            if ((!(ReferenceEquals(employeeData, null)) 
                                        && !this.FullyCheckedEmployees.Contains(employeeData.Id))) {
                                this.FullyCheckedEmployees.Add(employeeData.Id);
                            }
                        }
                    }
                    if (node.HasNodes) {
                        if (((node.Visible 
                                    && this.ultraTreeEmployees.IsCheckedOrInDeterminate(node.Key)) 
                                    || (this.checkBoxGetAll.Checked && this.removedBySearch.Contains(node.Key)))) {
                            System.Collections.Generic.List<int> branches = this.GetCheckedNodes(node.Nodes);
                            foreach (int id in branches) {
                                result.Add(id);
                            }
                        }
                    }
                }
            }
            return result;
        }
        
        public void SetVisibility(bool fixPath, bool setCheckState, bool showActiveBranch, bool showActiveDepartment, bool showActiveEmployee, bool showInactiveBranch, bool showInactiveDepartment, bool showInactiveEmployee) {
            this.lastShowActiveBranch = showActiveBranch;
            this.lastShowActiveDepartment = showActiveDepartment;
            this.lastShowActiveEmployee = showActiveEmployee;
            this.lastShowInactiveBranch = showInactiveBranch;
            this.lastShowInactiveDepartment = showInactiveDepartment;
            this.lastShowInactiveEmployee = showInactiveEmployee;
            this.ultraTreeEmployees.RaiseTreeCheckChangeEvent = false;
            this.removedBySearch = new System.Collections.Generic.List<string>();
            this.SetVisibility(this.ultraTreeEmployees.Nodes, fixPath, setCheckState, showActiveBranch, showActiveDepartment, showActiveEmployee, showInactiveBranch, showInactiveDepartment, showInactiveEmployee);
            this.ultraTreeEmployees.RaiseTreeCheckChangeEvent = true;
            if ((fixPath && setCheckState)) {
                foreach (Infragistics.Win.UltraWinTree.UltraTreeNode node in this.ultraTreeEmployees.Nodes) {
                    this.ultraTreeEmployees.SetCheckState(node.Key, System.Windows.Forms.CheckState.Unchecked, true);
                }
                this.InitFixPath(this.internalBranchId, this.internalDepartmentId, this.internalEmployeeId, false, true);
            }
            this.GetCheckedNodes(this.ultraTreeEmployees);
        }
        
        public void UpdateCheckedEmployees() {
            this.GetCheckedNodes(this.ultraTreeEmployees);
        }

        public void CheckNodesRecursive(System.Windows.Forms.CheckState checkState) {
            this.ultraTreeEmployees.CheckNodesRecursive(checkState);
        }
        
        public void MassCheckNodesRecursive(System.Windows.Forms.CheckState checkState, bool includeInvisible) {
            this.ultraTreeEmployees.MassCheckNodesRecursive(checkState, includeInvisible);
        }
        
        public void CheckNodesRecursive(System.Windows.Forms.CheckState checkState, bool includeInvisible) {
            this.ultraTreeEmployees.CheckNodesRecursive(checkState, includeInvisible);
        }

        private void SetVisibility(Infragistics.Win.UltraWinTree.TreeNodesCollection nodes, bool fixPath, bool setCheckState, bool showActiveBranch, bool showActiveDepartment, bool showActiveEmployee, bool showInactiveBranch, bool showInactiveDepartment, bool showInactiveEmployee) {
            this.ActualTree.BeginUpdate();
            bool anyVisible = false;
            foreach (Infragistics.Win.UltraWinTree.UltraTreeNode node in nodes) {
                Prime.DataObjects.EmployeeData employee = (node.Tag as Prime.DataObjects.EmployeeData);
                bool itemActive = false;
                Prime.DataObjects.BranchData branch = (node.Tag as Prime.DataObjects.BranchData);
                Prime.DataObjects.DepartmentData department = (node.Tag as Prime.DataObjects.DepartmentData);
                Prime.DataObjects.EmployeeData employeeData = (node.Tag as Prime.DataObjects.EmployeeData);
                if ((!(ReferenceEquals(branch, null)))) {
                    itemActive = branch.ItemActive;
                    node.Visible = (itemActive ? showActiveBranch : showInactiveBranch);
                }
                if ((!(ReferenceEquals(department, null)))) {
                    itemActive = department.ItemActive;
                    node.Visible = (itemActive ? showActiveDepartment : showInactiveDepartment);
                }
                if ((!(ReferenceEquals(employeeData, null)))) {
                    itemActive = employeeData.ItemActive;
                    node.Visible = ((itemActive ? showActiveEmployee : showInactiveEmployee) && (this.NegateFilter ? this.ManualFilter.Contains(employeeData.Id) : (this.ManualFilter.Contains(employeeData.Id) == false)));
                    if (node.Visible) {
                        bool parentVisible = false;
                        if ((this.textBoxSearch.Text != string.Empty)) {
                            Infragistics.Win.UltraWinTree.UltraTreeNode parent = node.Parent;
                            while (((parentVisible == false) 
                                        && !(ReferenceEquals(parent, null)))) {
                                if ((parent.Cells["text"].Value.ToString().ToLower().Contains(this.textBoxSearch.Text.ToLower()) == true)) {
                                    parentVisible = true;
                                    break;
                                }
                                parent = parent.Parent;
                            }
                        }
                        bool childVisible = (((this.textBoxSearch.Text == string.Empty) 
                                    || ((employee.ToString().ToLower().Contains(this.textBoxSearch.Text.ToLower()) == true) 
                                    || ((employee.Name.ToLower().Contains(this.textBoxSearch.Text.ToLower()) == true) 
                                    || (employee.FirstName.ToLower().Contains(this.textBoxSearch.Text.ToLower()) == true)))) 
                                    || (parentVisible == true));
                        node.Visible = (node.Visible & childVisible);
                        if ((childVisible == false)) {
                            Infragistics.Win.UltraWinTree.UltraTreeNode parent = node;
                            while (!(ReferenceEquals(parent, null))) {
                                if ((this.removedBySearch.Contains(parent.Key) == false)) {
                                    this.removedBySearch.Add(parent.Key);
                                }
                                parent = parent.Parent;
                            }
                        }
                    }
                }
                bool willBeVisible = node.Visible;
                node.Override.NodeAppearance.ForeColor = (itemActive ? System.Drawing.Color.Black : System.Drawing.Color.Red);
                if (((setCheckState && node.Visible) 
                            && (fixPath == false))) {
                    this.ultraTreeEmployees.SetCheckState(node.Key, System.Windows.Forms.CheckState.Unchecked, true);
                }
                if (node.Visible) {
                    anyVisible = true;
                }
                if (node.HasNodes) {
                    this.SetVisibility(node.Nodes, fixPath, setCheckState, showActiveBranch, showActiveDepartment, showActiveEmployee, showInactiveBranch, showInactiveDepartment, showInactiveEmployee);
                    this.ActualTree.BeginUpdate();
                    if (willBeVisible) {
                        bool visible = false;
                        foreach (Infragistics.Win.UltraWinTree.UltraTreeNode childNode in node.Nodes) {
                            if (childNode.Visible) {
                                visible = true;
                                break;
                            }
                        }
                        node.Visible = visible;
                    }
                }
                else {
                    if (((employee == null) 
                                && (this.departmentOnly == false))) {
                        node.Visible = false;
                    }
                }
            }
            if (((nodes.Count > 0) 
                        && !(ReferenceEquals(nodes[0].Parent, null)))) {
                this.ultraTreeEmployees.VerifyParentNodeCheckState(nodes[0], true);
            }
            if (((!(ReferenceEquals(nodes.ParentNode, null)) 
                        && (nodes.ParentNode.Visible != anyVisible)))) {
                nodes.ParentNode.Visible = anyVisible;
            }
            this.ActualTree.EndUpdate();
        }
        
        private void ActualTreeKeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
            if ((((e.KeyCode == System.Windows.Forms.Keys.Up) 
                        && (ReferenceEquals(this.ActualTree.ActiveNode, null) == false))
                        && ((ReferenceEquals(this.ActualTree.ActiveNode.Parent, null) 
                        && ReferenceEquals(this.ActualTree.ActiveNode.PrevVisibleNode, null))))) {
                this.textBoxSearch.Focus();
            }
        }
        
        private void TextBoxSearchKeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
            if ((e.KeyCode == System.Windows.Forms.Keys.Escape)) {
                this.textBoxSearch.Text = string.Empty;
            }
            else {
                if ((e.KeyCode == System.Windows.Forms.Keys.Down)) {
                    foreach (Infragistics.Win.UltraWinTree.UltraTreeNode node in this.ActualTree.Nodes) {
                        if (node.Visible) {
                            this.ActualTree.ActualTree.SelectedNodes.Clear();
                            this.ActualTree.ActualTree.Select();
                            this.ActualTree.ActualTree.ActiveNode = node;
                            this.ActualTree.ActualTree.ActiveNode.Selected = true;
                            break;
                        }
                    }
                }
            }
        }
        
        private void ButtonClearSearchClick(object sender, System.EventArgs e) {
            if (this.ActualTree.BeforeCheck()) {
                this.SetVisibility(false, false, this.lastShowActiveBranch, this.lastShowActiveDepartment, this.lastShowActiveEmployee, this.lastShowInactiveBranch, this.lastShowInactiveDepartment, this.lastShowInactiveEmployee);
                this.textBoxSearch.Text = string.Empty;
            }
        }
        
        private void TextBoxSearchTextChanged(object sender, System.EventArgs e) {
            if (this.ActualTree.BeforeCheck()) {
                if (this.textBoxSearch.TextLength > 0) {
                    this.buttonClearSearch.Image = ((System.Drawing.Image)(Prime.Client.Resources.ResourceHelper.ResourceHelper.GetImage("Delete16")));
                    this.buttonClearSearch.Text = string.Empty;
                }
                else {
                    this.buttonClearSearch.Image = ((System.Drawing.Image)(Prime.Client.Resources.ResourceHelper.ResourceHelper.GetImage("Search16")));
                    this.buttonClearSearch.Text = string.Empty;
                }
                this.SetVisibility(false, false, this.lastShowActiveBranch, this.lastShowActiveDepartment, this.lastShowActiveEmployee, this.lastShowInactiveBranch, this.lastShowInactiveDepartment, this.lastShowInactiveEmployee);
                this.ActualTree.ExpandAll();
            }
        }
        
        private void CheckBoxGetAllCheckStateChanged(object sender, System.EventArgs e) {
            if (this.ActualTree.BeforeCheck()) {
                this.SetVisibility(false, false, this.lastShowActiveBranch, this.lastShowActiveDepartment, this.lastShowActiveEmployee, this.lastShowInactiveBranch, this.lastShowInactiveDepartment, this.lastShowInactiveEmployee);
                System.Windows.Forms.Form findForm = this.FindForm();
                Prime.Client.Properties.UserSettings.Default.LastEmployeeSearchCheck[findForm.Name] = this.checkBoxGetAll.Checked;
                Prime.Client.Properties.UserSettings.Default.Save();
            }
            else {
                this.checkBoxGetAll.CheckStateChanged -= new System.EventHandler(this.CheckBoxGetAllCheckStateChanged);
                this.checkBoxGetAll.Checked = (this.checkBoxGetAll.Checked == false);
                this.checkBoxGetAll.CheckStateChanged += new System.EventHandler(this.CheckBoxGetAllCheckStateChanged);
            }
            this.checkBoxGetAll.Image = (System.Drawing.Image)((this.checkBoxGetAll.Checked) ? Prime.Client.Resources.ResourceHelper.ResourceHelper.GetImage("EmployeeTreeToggleActive16") : Prime.Client.Resources.ResourceHelper.ResourceHelper.GetImage("EmployeeTreeToggleInActive16"));
        }
        
        private void FormClosing(object sender, System.ComponentModel.CancelEventArgs e) {
            System.Windows.Forms.Form findForm = this.FindForm();
            if ((((findForm != null) 
                        && (Prime.Client.Properties.UserSettings.Default.LastEmployeeTreeTemplate.ContainsKey(findForm.Name) == true))
                        && (this.userControlTeamTemplateSelector.SelectedTemplate != null))) {
                Prime.Client.Properties.UserSettings.Default.LastEmployeeTreeTemplate[findForm.Name] = new System.Nullable<System.Guid>(this.userControlTeamTemplateSelector.SelectedTemplate.Item1.TemplateGuid);
            }
        }
        
        public Prime.Entities.Template<Prime.Messaging.TeamTemplateMessage> CreateDefault() {
            Prime.Entities.Template<Prime.Messaging.TeamTemplateMessage> template = new Prime.Entities.Template<Prime.Messaging.TeamTemplateMessage>() {
                    Id = new System.Guid("8AE9E963-A3D6-4DF6-AB78-309F10F9955E"),
                    Name = "Kein Team",
                    UserId = new System.Nullable<int>(),
                    TemplateItem = new Prime.Messaging.TeamTemplateMessage(new Prime.DataObjects.TeamTemplateData(), new System.Collections.Generic.List<Prime.DataObjects.TeamAssignmentData>())
                };
            template.TemplateItem.Item1.Id = System.Guid.Empty;
            template.TemplateItem.Item1.TemplateGuid = template.Id;
            return template;
        }
        
        public void ApplyTemplateData(Prime.Messaging.TeamTemplateMessage templateItem) {
            this.preventTemplateChange = true;
            if ((this.preventLoadSelection == false)) {
                this.ultraTreeEmployees.IsChecking = true;
                this.ultraTreeEmployees.MassCheckedNodes = new System.Collections.Generic.List<string>();
                this.CheckNodesRecursive(System.Windows.Forms.CheckState.Unchecked);
                foreach (Prime.DataObjects.TeamAssignmentData team in templateItem.Item2) {
                    this.ActualTree.SetCheckState(("Employee" + team.EmployeeId.ToString()), System.Windows.Forms.CheckState.Checked, true);
                }
                this.ultraTreeEmployees.IsChecking = false;
                this.preventTemplateChange = false;
            }
            this.GetCheckedNodes(this.ultraTreeEmployees);
        }
        
        public void ApplyCurrentStateToTemplate(Prime.Messaging.TeamTemplateMessage templateItem) {
            templateItem.Item2.Clear();
            System.Collections.Generic.SortedList<int, int> content = new System.Collections.Generic.SortedList<int, int>();
            foreach (int id in this.CheckedEmployees) {
                content.Add(id, 0);
            }
            foreach (int employeeId in content.Keys) {
                templateItem.Item2.Add(new Prime.DataObjects.TeamAssignmentData() {
                        EmployeeId = employeeId,
                        TemplateId = templateItem.Item1.TemplateGuid
                    });
            }
        }
        
        public void ApplyTemplateToControl(Prime.Messaging.TeamTemplateMessage templateItem, bool sortForClient) {
        }
        protected override void Dispose(bool disposing) {
            if ((disposing && (this.components != null))) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EmployeeTree));
            this.panel1 = new System.Windows.Forms.Panel();
            this.buttonClearSearch = new System.Windows.Forms.Button();
            this.checkBoxGetAll = new System.Windows.Forms.CheckBox();
            this.textBoxSearch = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.panel2 = new System.Windows.Forms.Panel();
            this.elementHost2 = new System.Windows.Forms.Integration.ElementHost();
            this.userControlTeamTemplateSelector = new Prime.Client.Controls.TemplateSelectors.UserControlTeamTemplateSelector();
            this.elementHost2.Child = this.userControlTeamTemplateSelector;
            this.ultraTreeEmployees = new BaseCheckboxTree();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxSearch)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTreeEmployees)).BeginInit();
            this.SuspendLayout();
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
            this.panel1.Size = new System.Drawing.Size(171, 31);
            this.panel1.TabIndex = 2;
            // 
            // buttonClearSearch
            // 
            this.buttonClearSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonClearSearch.Location = new System.Drawing.Point(141, 2);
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
            this.checkBoxGetAll.Location = new System.Drawing.Point(115, 2);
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
            this.textBoxSearch.NullText = "Mitarbeiter durchsuchen";
            appearance11.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.textBoxSearch.NullTextAppearance = appearance11;
            this.textBoxSearch.Size = new System.Drawing.Size(111, 23);
            this.textBoxSearch.TabIndex = 0;
            // 
            // panel2
            // 
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.elementHost2);
            this.panel2.Location = new System.Drawing.Point(0, 30);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(171, 31);
            this.panel2.TabIndex = 1;
            // 
            // elementHost2
            // 
            this.elementHost2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.userControlTeamTemplateSelector.DefaultId = null;
            this.userControlTeamTemplateSelector.EditorControl = null;
            this.elementHost2.Location = new System.Drawing.Point(3, 2);
            this.userControlTeamTemplateSelector.MayChangeGlobalTemplate = false;
            this.userControlTeamTemplateSelector.Name = "userControlTeamTemplateSelector";
            this.userControlTeamTemplateSelector.PopUpEditor = null;
            this.elementHost2.Size = new System.Drawing.Size(164, 26);
            this.userControlTeamTemplateSelector.TabIndex = 1;
            this.userControlTeamTemplateSelector.TemplateType = null;
            this.userControlTeamTemplateSelector.UsePopUpEditor = false;
            // 
            // ultraTreeEmployees
            // 
            this.ultraTreeEmployees.ActiveNode = null;
            this.ultraTreeEmployees.AllowCollapse = true;
            this.ultraTreeEmployees.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                        | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraTreeEmployees.AutoCheck = false;
            this.ultraTreeEmployees.ExpansionAndCheckOnSameLevel = false;
            this.ultraTreeEmployees.FillExplorer = false;
            this.ultraTreeEmployees.IsChecking = false;
            this.ultraTreeEmployees.IsPivot = false;
            this.ultraTreeEmployees.Location = new System.Drawing.Point(0, 60);
            this.ultraTreeEmployees.MandatoryOptions = ((System.Collections.Generic.List<string>)(resources.GetObject("ultraTreeEmployees.MandatoryOptions")));
            this.ultraTreeEmployees.MandatoryOptionsDefaults = null;
            this.ultraTreeEmployees.MassCheckedNodes = null;
            this.ultraTreeEmployees.Name = "ultraTreeEmployees";
            this.ultraTreeEmployees.PreventRemove = false;
            this.ultraTreeEmployees.RaiseTreeCheckChangeEvent = false;
            this.ultraTreeEmployees.RemoveAfterDrag = false;
            this.ultraTreeEmployees.ShowButton = false;
            this.ultraTreeEmployees.ShowCheckBox = false;
            this.ultraTreeEmployees.ShowImage = false;
            this.ultraTreeEmployees.ShowToolTips = false;
            this.ultraTreeEmployees.Size = new System.Drawing.Size(171, 91);
            this.ultraTreeEmployees.TabIndex = 2;
            this.ultraTreeEmployees.UsePosition = false;
            // 
            // EmployeeTree
            // 
            this.BackColor = System.Drawing.SystemColors.Window;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.ultraTreeEmployees);
            this.Controls.Add(this.panel1);
            this.Name = "EmployeeTree";
            this.Size = new System.Drawing.Size(171, 151);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textBoxSearch)).EndInit();
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraTreeEmployees)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        
        public delegate bool ContextExecutionDelegate(string text);
    }
}
