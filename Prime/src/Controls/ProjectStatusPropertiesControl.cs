/*
 * Two WinForms user controls for editing project data. The first shows a project's status,
 * probability, offered effort and price offer, and writes each edit back to the project held by a
 * ProjectController. Init must run before any edit, because the handlers read the controller and
 * settings it stores. The _disableEvents flag stops the handlers from writing back while the code
 * itself fills the editors. The second control loads a project's tasks from the task cache into a
 * tree. It keeps a set of checked leaf tasks, spreads check states down to children and up to
 * parents, and raises SelectedTaskChanged when the selection changes or the control is reset.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Prime.Controller;
using Prime.Entities;
using Prime.Common;
using Prime.ListObjects;
using Prime.Client.Caching;
using Prime.Client.Controls.ComboBox;

namespace Prime.Client.Controls {

    public class ProjectStatusPropertiesControl : UserControl
    {
        #region Fields & Properties

        /// <summary>
        /// While true, every value-change handler returns without touching the project, so filling
        /// an editor from code does not write back a converted or rounded value.
        /// </summary>
        private bool _disableEvents;
        /// <summary>
        /// Makes RegisterEventHandler idempotent; calling Init again must not subscribe the
        /// handlers a second time, which would run each write twice.
        /// </summary>
        private bool _eventHandlerRegistered;
        private PrimeSettings _primeSettings;
        private ProjectController _projectController;

        private IContainer components;
        private ComboBoxProjectStatus comboBoxProjectStatus;
        private Label labelProjectStatus;
        private Label labelProbability;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor numericEditorProbability;
        private System.Windows.Forms.ComboBox comboBoxEffortUnit;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor numericEditorEffort;
        private Label labelEffort;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor numericEditorPrice;
        private Label labelPriceOffer;
        private Button buttonSyncEffort;
        private Button buttonSyncPrice;

        #endregion Fields & Properties

        #region Constructor

        public ProjectStatusPropertiesControl() {

            InitializeComponent();

            // Runs before any handler is registered, so choosing the second unit here saves no
            // user setting; Init later replaces it with the stored default.
            comboBoxEffortUnit.SelectedIndex = 1;

        }

        #endregion Constructor

        #region Events

        /// <summary>
        /// Called from Init rather than the constructor, because every handler dereferences
        /// _projectController or _primeSettings, which are null until Init sets them.
        /// </summary>
        void RegisterEventHandler() {
            if (!_eventHandlerRegistered) {
                comboBoxProjectStatus.SelectedItemChanged += ComboBoxProjectStatusSelectedItemChanged;

                numericEditorProbability.ValueChanged += NumericEditorProbabilityValueChanged;
                numericEditorProbability.Enter += NumericEditorProbabilityEnter;

                numericEditorEffort.ValueChanged += NumericEditorEffortValueChanged;
                comboBoxEffortUnit.SelectedIndexChanged += ComboBoxEffortUnitSelectedIndexChanged;

                numericEditorPrice.ValueChanged += NumericEditorPriceValueChanged;

                buttonSyncEffort.Click += ButtonSyncEffortClick;
                buttonSyncPrice.Click += ButtonSyncPriceClick;

                _eventHandlerRegistered = true;
            }
        }

        private void NumericEditorPriceValueChanged(object sender, EventArgs e) {

            if (_disableEvents) {
                return;
            }

            if (numericEditorPrice.Value != null) {
                // The editor's NumericType is Double, so the boxed value must be unboxed as double
                // before it is converted to decimal.
                _projectController.Project.PriceOffer = (decimal)(double)numericEditorPrice.Value;

            } else {
                _projectController.Project.PriceOffer = 0;
            }
        }

        private void NumericEditorEffortValueChanged(object sender, EventArgs e) {

            if (_disableEvents) {
                return;
            }

            // A cleared editor gives a null Value, which is stored as zero effort.
            if (numericEditorEffort.Value == null) {
                _projectController.Project.EffortOffer = 0;
            } else {
                // Stores the entered amount times 60 and floors it, so 1.5 hours becomes 90; in
                // the day unit with HoursPerDay 8, 1.5 days becomes 1.5 * 8 * 60 = 720.
                if (comboBoxEffortUnit.SelectedIndex == 0) {
                    // Hour
                    _projectController.Project.EffortOffer = (int)Math.Floor((double)numericEditorEffort.Value * 60);
                } else {
                    // Day
                    _projectController.Project.EffortOffer = (int)Math.Floor((decimal)(double)numericEditorEffort.Value * _primeSettings.HoursPerDay * 60);
                }
            }

        }

        /// <summary>
        /// Selecting the whole text on entry lets typed digits replace the current percentage
        /// instead of being inserted into it.
        /// </summary>
        private void NumericEditorProbabilityEnter(object sender, EventArgs e) {
            numericEditorProbability.SelectAll();
        }

        private void NumericEditorProbabilityValueChanged(object sender, EventArgs e) {

            if (_disableEvents) {
                return;
            }

            if (numericEditorProbability.Value != null) {
                _projectController.Project.Probability = (int)numericEditorProbability.Value;
            } else {
                _projectController.Project.Probability = 0;
            }

        }

        private void ComboBoxProjectStatusSelectedItemChanged(object sender, EventArgs e) {

            if (!_disableEvents) {
                _projectController.Project.Status = comboBoxProjectStatus.SelectedProjectPhaseId;
            }

        }

        /// <summary>
        /// Copies the calculated Effort into EffortOffer, with null becoming 0, and then redisplays
        /// it in the current unit.
        /// </summary>
        private void ButtonSyncEffortClick(object sender, EventArgs e) {

            _projectController.Project.EffortOffer = _projectController.Project.Effort ?? 0;

            // The previous flag is restored rather than cleared, so a suppression already in force
            // outlasts this refresh and the redisplayed value is not written back.
            bool previousDisableEvents = _disableEvents;
            _disableEvents = true;
            FillEffort();
            _disableEvents = previousDisableEvents;

        }

        private void ButtonSyncPriceClick(object sender, EventArgs e) {

            // Price is the hourly rate times the effort divided by 60; a rate of 80 and an effort
            // of 150 give 200. If either value is null the price is 0.
            _projectController.Project.PriceOffer = _projectController.Project.HourlyWageRate == null || _projectController.Project.Effort == null ?
                0 : _projectController.Project.HourlyWageRate.Value * _projectController.Project.Effort.Value / 60;

            // Not suppressed, so NumericEditorPriceValueChanged runs and stores the same amount
            // again after the round trip through double.
            numericEditorPrice.Value = (double)_projectController.Project.PriceOffer;
        }

        /// <summary>
        /// Saves the chosen unit as the default for new or existing projects, depending on the
        /// project's state. It then shows the stored EffortOffer again in the new unit; the flag
        /// keeps that refresh from rewriting EffortOffer.
        /// </summary>
        private void ComboBoxEffortUnitSelectedIndexChanged(object sender, EventArgs e) {
            if (!_disableEvents) {
                _disableEvents = true;
                if (_projectController.Project.State == EntityState.New) {
                    Properties.UserSettings.Default.NewProjectEffortUnitDefault = comboBoxEffortUnit.SelectedIndex;
                } else {
                    Properties.UserSettings.Default.ExistingProjectEffortUnitDefault = comboBoxEffortUnit.SelectedIndex;
                }

                Properties.UserSettings.Default.Save();
                FillEffort();
                _disableEvents = false;
            }

        }

        #endregion Events

        #region Methods

        /// <summary>
        /// The order matters: the fields are set first, then handlers are registered, then the unit
        /// is chosen. A real index change at that point runs the unit handler, which saves the same
        /// default back and refreshes the effort. FillForm then loads every editor.
        /// </summary>
        public void Init(ProjectController projectController, PrimeSettings primeSettings) {
            _projectController = projectController;
            _primeSettings = primeSettings;
            comboBoxProjectStatus.Init();

            RegisterEventHandler();

            comboBoxEffortUnit.SelectedIndex = _projectController.Project.State == EntityState.New ?
                Properties.UserSettings.Default.NewProjectEffortUnitDefault :
                Properties.UserSettings.Default.ExistingProjectEffortUnitDefault;

            FillForm();
        }

        /// <summary>
        /// The reverse of the effort handler. It divides the stored value by 60 for hours, and
        /// additionally by HoursPerDay for days.
        /// </summary>
        private void FillEffort() {
            if (comboBoxEffortUnit.SelectedIndex == 0) {
                // Hour
                numericEditorEffort.Value = (double)(_projectController.Project.EffortOffer / 60);
            } else {
                // Day
                numericEditorEffort.Value = (double)(_projectController.Project.EffortOffer / 60 / _primeSettings.HoursPerDay);
            }
        }

        /// <summary>
        /// Sets each editor from the project under suppression, then clears the flag
        /// unconditionally, so it must not be called while an outer suppression needs to stay on.
        /// </summary>
        private void FillForm() {
            _disableEvents = true;
            comboBoxProjectStatus.SelectedProjectPhaseId = _projectController.Project.Status;
            numericEditorProbability.Value = _projectController.Project.Probability;
            FillEffort();
            numericEditorPrice.Value = (double)_projectController.Project.PriceOffer;
            _disableEvents = false;
        }

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. Labels sit at x 0, editors at x 121, and the sync buttons at x 311. The
        /// probability mask and the MinValue/MaxValue settings confine input to 0–100.
        /// </summary>
        private void InitializeComponent() {
            labelProjectStatus = new Label();
            labelProbability = new Label();
            numericEditorProbability = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            comboBoxEffortUnit = new System.Windows.Forms.ComboBox();
            numericEditorEffort = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            labelEffort = new Label();
            numericEditorPrice = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            labelPriceOffer = new Label();
            buttonSyncEffort = new Button();
            buttonSyncPrice = new Button();
            comboBoxProjectStatus = new ComboBoxProjectStatus();
            ((ISupportInitialize)numericEditorProbability).BeginInit();
            ((ISupportInitialize)numericEditorEffort).BeginInit();
            ((ISupportInitialize)numericEditorPrice).BeginInit();
            SuspendLayout();

            labelProjectStatus.Location = new Point(0, 0);
            labelProjectStatus.Name = "labelProjectStatus";
            labelProjectStatus.Size = new Size(118, 21);
            labelProjectStatus.TabIndex = 0;
            labelProjectStatus.Text = "Projekt Status:";
            labelProjectStatus.TextAlign = ContentAlignment.MiddleRight;

            labelProbability.Location = new Point(0, 33);
            labelProbability.Name = "labelProbability";
            labelProbability.Size = new Size(118, 21);
            labelProbability.TabIndex = 2;
            labelProbability.Text = "Wahrscheinlichkeit:";
            labelProbability.TextAlign = ContentAlignment.MiddleRight;

            numericEditorProbability.AllowDrop = true;
            numericEditorProbability.AlwaysInEditMode = true;
            numericEditorProbability.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            numericEditorProbability.Location = new Point(121, 33);
            numericEditorProbability.MaskInput = "nnn%";
            numericEditorProbability.MaxValue = 100;
            numericEditorProbability.MinValue = 0;
            numericEditorProbability.Name = "numericEditorProbability";
            numericEditorProbability.PromptChar = ' ';
            numericEditorProbability.Size = new Size(100, 19);
            numericEditorProbability.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.OnMouseEnter;
            numericEditorProbability.TabIndex = 3;
            numericEditorProbability.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;

            comboBoxEffortUnit.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxEffortUnit.FormattingEnabled = true;
            comboBoxEffortUnit.Items.AddRange(new object[] { "Stunden", "Tage" });
            comboBoxEffortUnit.Location = new Point(227, 60);
            comboBoxEffortUnit.Name = "comboBoxEffortUnit";
            comboBoxEffortUnit.Size = new Size(70, 21);
            comboBoxEffortUnit.TabIndex = 7;

            numericEditorEffort.FormatString = "###,##0.00";
            numericEditorEffort.Location = new Point(121, 60);
            numericEditorEffort.MaskInput = "{LOC}nn,nnn,nnn.nn";
            numericEditorEffort.Name = "numericEditorEffort";
            numericEditorEffort.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            numericEditorEffort.PromptChar = ' ';
            numericEditorEffort.Size = new Size(100, 21);
            numericEditorEffort.TabIndex = 6;
            numericEditorEffort.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;

            labelEffort.Location = new Point(0, 60);
            labelEffort.Name = "labelEffort";
            labelEffort.Size = new Size(118, 21);
            labelEffort.TabIndex = 5;
            labelEffort.Text = "Angebotener Aufwand:";
            labelEffort.TextAlign = ContentAlignment.MiddleRight;

            numericEditorPrice.FormatString = "###,###,##0.00";
            numericEditorPrice.Location = new Point(121, 87);
            numericEditorPrice.MaskInput = "{LOC}nn,nnn,nnn.nn";
            numericEditorPrice.Name = "numericEditorPrice";
            numericEditorPrice.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            numericEditorPrice.PromptChar = ' ';
            numericEditorPrice.Size = new Size(100, 21);
            numericEditorPrice.TabIndex = 10;
            numericEditorPrice.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;

            labelPriceOffer.Location = new Point(0, 87);
            labelPriceOffer.Name = "labelPriceOffer";
            labelPriceOffer.Size = new Size(118, 21);
            labelPriceOffer.TabIndex = 9;
            labelPriceOffer.Text = "Preis Auftrag:";
            labelPriceOffer.TextAlign = ContentAlignment.MiddleRight;

            buttonSyncEffort.Location = new Point(311, 60);
            buttonSyncEffort.Name = "buttonSyncEffort";
            buttonSyncEffort.Size = new Size(28, 23);
            buttonSyncEffort.TabIndex = 8;
            buttonSyncEffort.Text = "=";
            buttonSyncEffort.UseVisualStyleBackColor = true;

            buttonSyncPrice.Location = new Point(311, 87);
            buttonSyncPrice.Name = "buttonSyncPrice";
            buttonSyncPrice.Size = new Size(28, 23);
            buttonSyncPrice.TabIndex = 11;
            buttonSyncPrice.Text = "=";
            buttonSyncPrice.UseVisualStyleBackColor = true;

            comboBoxProjectStatus.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            comboBoxProjectStatus.Location = new Point(121, 0);
            comboBoxProjectStatus.MaximumSize = new Size(9999, 21);
            comboBoxProjectStatus.MinimumSize = new Size(21, 21);
            comboBoxProjectStatus.Name = "comboBoxProjectStatus";
            comboBoxProjectStatus.SelectedProjectPhaseId = -1;
            comboBoxProjectStatus.Size = new Size(268, 21);
            comboBoxProjectStatus.TabIndex = 1;

            Controls.Add(buttonSyncPrice);
            Controls.Add(buttonSyncEffort);
            Controls.Add(labelPriceOffer);
            Controls.Add(numericEditorPrice);
            Controls.Add(labelEffort);
            Controls.Add(comboBoxEffortUnit);
            Controls.Add(numericEditorEffort);
            Controls.Add(numericEditorProbability);
            Controls.Add(labelProbability);
            Controls.Add(labelProjectStatus);
            Controls.Add(comboBoxProjectStatus);
            Name = "ProjectStatusPropertiesControl";
            Size = new Size(389, 111);
            ((ISupportInitialize)numericEditorProbability).EndInit();
            ((ISupportInitialize)numericEditorEffort).EndInit();
            ((ISupportInitialize)numericEditorPrice).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion Methods

    }

    /// <summary>
    /// Tree of a project's tasks. It supports selection and, when ShowCheckBoxes is on, check boxes
    /// whose leaf selections are collected in CheckedTasks.
    /// </summary>
    public class ProjectTaskSelectionControl : UserControl
    {
        #region Fields & Properties

        /// <summary>
        /// Holds only leaf tasks, keyed by task Key, because HandleChildTaskCheck is called only
        /// for nodes that have no children.
        /// </summary>
        SortedList<Guid, ProjectTaskListItem> _checkedTasks;
        bool _initialized;
        /// <summary>
        /// Set to -1 by Reset.
        /// </summary>
        int _internalProjectId;

        SortedTree<Guid, ProjectTaskListItem> _projectTasks;
        bool _showCheckBoxes;
        /// <summary>
        /// Ensures InitTreeView subscribes AfterCheck and applies tree settings only once, however
        /// often Init runs.
        /// </summary>
        bool _treeInitialized;

        private IContainer components;
        private Infragistics.Win.UltraWinTree.UltraTree ultraTree;

        /// <summary>
        /// A view over the current list's values, ordered by Guid. Init replaces the list, so a
        /// reference taken earlier keeps the old contents.
        /// </summary>
        public IList<ProjectTaskListItem> CheckedTasks => _checkedTasks.Values;
        public bool HideSelection { get { return ultraTree.HideSelection; } set { ultraTree.HideSelection = value; } }
        public bool Initialized { get { return _initialized; } }
        public int ProjectId { get { return _internalProjectId; } }
        /// <summary>
        /// Returns the task stored in the first selected node's Tag, or null when nothing is
        /// selected, as after Reset.
        /// </summary>
        public ProjectTaskListItem SelectedProjectTask { get { return ultraTree.SelectedNodes.Count > 0 ? (ProjectTaskListItem)ultraTree.SelectedNodes[0].Tag : null; } }
        public bool ShowCheckBoxes {
            get {
                return _showCheckBoxes;
            }
            set {
                // The node style is changed only on a real change, switching between check-box and
                // standard nodes.
                if (value != _showCheckBoxes) {
                    _showCheckBoxes = value;
                    ultraTree.Override.NodeStyle = _showCheckBoxes ? Infragistics.Win.UltraWinTree.NodeStyle.CheckBox : Infragistics.Win.UltraWinTree.NodeStyle.Standard;
                }
            }
        }

        #endregion Fields & Properties

        #region Constructor

        public ProjectTaskSelectionControl() {
            InitializeComponent();

            _checkedTasks = new SortedList<Guid, ProjectTaskListItem>();

            // AfterSelect is wired here, while AfterCheck is wired in InitTreeView.
            ultraTree.AfterSelect += UltraTreeAfterSelect;
        }

        #endregion Constructor

        #region Events

        public event EventHandler SelectedTaskChanged;

        #endregion Events

        #region Methods

        /// <summary>
        /// Tasks are loaded before the tree is filled. The checked set is replaced so earlier
        /// checks from another project do not remain.
        /// </summary>
        public void Init(int projectId) {
            _internalProjectId = projectId;

            InitTreeView();

            LoadProjectTasks();

            _checkedTasks = new SortedList<Guid, ProjectTaskListItem>();

            FillTreeView();

            _initialized = true;
        }

        /// <summary>
        /// Clears the nodes and raises SelectedTaskChanged so listeners see that no task is
        /// selected any more. The checked set is left as it is.
        /// </summary>
        public void Reset() {
            _initialized = false;
            ultraTree.Nodes.Clear();
            _internalProjectId = -1;

            RaiseSelectedTaskChanged();
        }

        static void SetNodeImage(Infragistics.Win.UltraWinTree.UltraTreeNode node, ProjectTaskListItem task) {
            var image = Resources.ResourceHelper.ProjectTaskResourceHelper.GetProjectTaskImage(task);
            node.Override.NodeAppearance.Image = image;
        }

        /// <summary>
        /// Recursively adds the task and all its descendants. Each node is keyed by the task's Key
        /// string and keeps the task in Tag, where the other methods read it back.
        /// </summary>
        void AddTaskNode(Infragistics.Win.UltraWinTree.UltraTreeNode parentNode, ProjectTaskListItem task) {
            Infragistics.Win.UltraWinTree.UltraTreeNode node = parentNode == null ?
                ultraTree.Nodes.Add(task.Key.ToString(), task.Name) :
                parentNode.Nodes.Add(task.Key.ToString(), task.Name);

            node.Tag = task;

            SetNodeImage(node, task);

            for (int i = 0; i < task.ChildNodes.Count; i++) {
                AddTaskNode(node, task.ChildNodes[i]);
            }
        }

        /// <summary>
        /// Tree events are disabled during the rebuild so adding nodes fires no check or select
        /// handlers. Only the first root node and its descendants are added.
        /// </summary>
        void FillTreeView() {
            ultraTree.EventManager.SetEnabled(Infragistics.Win.UltraWinTree.EventGroups.AllEvents, false);

            ultraTree.Nodes.Clear();

            if (_projectTasks.RootNodes.Count > 0) {
                AddTaskNode(null, _projectTasks.RootNodes[0]);
            }

            ultraTree.EventManager.SetEnabled(Infragistics.Win.UltraWinTree.EventGroups.AllEvents, true);
        }

        /// <summary>
        /// Checked adds the task, or overwrites it, so a repeat causes no duplicate-key error.
        /// Unchecked or Indeterminate removes it, and Remove on a missing key does nothing.
        /// </summary>
        void HandleChildTaskCheck(Infragistics.Win.UltraWinTree.UltraTreeNode node) {
            var task = (ProjectTaskListItem)node.Tag;

            if (node.CheckedState == CheckState.Checked) {
                _checkedTasks[task.Key] = task;
            } else {
                _checkedTasks.Remove(task.Key);
            }
        }

        void InitTreeView() {
            if (!_treeInitialized) {
                ultraTree.Dock = DockStyle.Fill;
                ultraTree.Override.Sort = Infragistics.Win.UltraWinTree.SortType.Descending;
                ultraTree.Override.ItemHeight = 18;
                ultraTree.AfterCheck += UltraTreeAfterCheck;
                _treeInitialized = true;
            }
        }

        /// <summary>
        /// The cache is refreshed with Refresh1 before Get1 reads it, so the tree is built from
        /// current data. Each cached object is wrapped in a ProjectTaskListItem.
        /// </summary>
        void LoadProjectTasks() {
            // refresh the project task cache
            CacheManager.Instance.ProjectTaskCache.Refresh1(ProjectId, false);

            var projectTaskObjList = CacheManager.Instance.ProjectTaskCache.Get1(ProjectId);

            var projectTaskList = new List<ProjectTaskListItem>(projectTaskObjList.Count);

            for (int i = 0; i < projectTaskObjList.Count; i++) {
                projectTaskList.Add(new ProjectTaskListItem(projectTaskObjList[i]));
            }

            _projectTasks = new SortedTree<Guid, ProjectTaskListItem>(projectTaskList);
        }

        void RaiseSelectedTaskChanged() {
            if (SelectedTaskChanged != null) {
                SelectedTaskChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Copies the node's state to each child with events off, so AfterCheck does not re-enter
        /// for every child. Leaf children update the checked set, and inner children recurse, so
        /// checking a group reaches every leaf beneath it.
        /// </summary>
        void SetChildNodeState(Infragistics.Win.UltraWinTree.UltraTreeNode node) {
            for (int j = 0; j < node.Nodes.Count; j++) {
                ultraTree.EventManager.SetEnabled(Infragistics.Win.UltraWinTree.EventGroups.AllEvents, false);
                node.Nodes[j].CheckedState = node.CheckedState;
                ultraTree.EventManager.SetEnabled(Infragistics.Win.UltraWinTree.EventGroups.AllEvents, true);
                if (node.Nodes[j].Nodes.Count == 0) {
                    HandleChildTaskCheck(node.Nodes[j]);
                } else {
                    SetChildNodeState(node.Nodes[j]);
                }
            }
        }

        /// <summary>
        /// Runs after a user check. A leaf updates the checked set; an inner node pushes its state
        /// to its subtree. In both cases the parent's state is recalculated.
        /// </summary>
        void UltraTreeAfterCheck(object sender, Infragistics.Win.UltraWinTree.NodeEventArgs e) {

            if (e.TreeNode.Nodes.Count == 0) {
                HandleChildTaskCheck(e.TreeNode);
                if (e.TreeNode.Parent != null) {
                    UpdateNodeCheckState(e.TreeNode.Parent);
                }
            } else {
                SetChildNodeState(e.TreeNode);
                if (e.TreeNode.Parent != null) {
                    UpdateNodeCheckState(e.TreeNode.Parent);
                }
            }
        }

        void UltraTreeAfterSelect(object sender, Infragistics.Win.UltraWinTree.SelectEventArgs e) {
            RaiseSelectedTaskChanged();
        }

        /// <summary>
        /// Indeterminate also serves as "not yet set": the first child fixes the state, and any
        /// later mismatch or any Indeterminate child gives Indeterminate. For example, Checked,
        /// Checked, Unchecked gives Indeterminate, and three Unchecked children give Unchecked.
        /// </summary>
        void UpdateNodeCheckState(Infragistics.Win.UltraWinTree.UltraTreeNode node) {
            // If any node is different, the parent is set to indeterminate
            if (node.Nodes.Count > 0) {
                CheckState newState = CheckState.Indeterminate;

                for (int i = 0; i < node.Nodes.Count; i++) {
                    Infragistics.Win.UltraWinTree.UltraTreeNode tempNode = node.Nodes[i];
                    if (tempNode.CheckedState == CheckState.Indeterminate) {
                        newState = CheckState.Indeterminate;
                        break;
                    }
                    if (newState == CheckState.Indeterminate) {
                        newState = tempNode.CheckedState;
                    } else {
                        if (newState != tempNode.CheckedState) {
                            newState = CheckState.Indeterminate;
                            break;
                        }
                    }
                }

                // The state is written with events off, and the walk continues to the next
                // ancestor only when this node's state actually changed.
                if (node.CheckedState != newState) {
                    ultraTree.EventManager.SetEnabled(Infragistics.Win.UltraWinTree.EventGroups.AllEvents, false);
                    node.CheckedState = newState;
                    ultraTree.EventManager.SetEnabled(Infragistics.Win.UltraWinTree.EventGroups.AllEvents, true);

                    if (node.Parent != null) {
                        UpdateNodeCheckState(node.Parent);
                    }
                }
            }
        }

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer setup. The tree fills the control, and its docking, sorting and item height are
        /// set again in InitTreeView.
        /// </summary>
        private void InitializeComponent() {
            var rootColumnSet = new Infragistics.Win.UltraWinTree.UltraTreeColumnSet();
            ultraTree = new Infragistics.Win.UltraWinTree.UltraTree();
            ((ISupportInitialize)ultraTree).BeginInit();
            SuspendLayout();

            ultraTree.ColumnSettings.RootColumnSet = rootColumnSet;
            ultraTree.Dock = DockStyle.Fill;
            ultraTree.Location = new Point(0, 0);
            ultraTree.Name = "ultraTree";
            ultraTree.Size = new Size(150, 150);
            ultraTree.TabIndex = 2;

            Controls.Add(ultraTree);
            Name = "ProjectTaskSelectionControl";
            ((ISupportInitialize)ultraTree).EndInit();
            ResumeLayout(false);
        }

        #endregion Methods

    }
}
