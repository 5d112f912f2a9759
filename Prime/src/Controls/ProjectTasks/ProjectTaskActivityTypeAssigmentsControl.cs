/*
 * Combines a tab strip and a horizontal split container into one control, with the assignment tree
 * in the top panel and the assignment details panel in the bottom one. Both tabs share the same
 * page, so switching tabs does not swap controls; it sets the same view style on the tree and on
 * the panel. The tree's enable-state and node-count events pass through this control to the panel
 * and to the host's own events. A project task set here is handed to both children, and Init
 * refreshes the assignment cache before either child initializes.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win.UltraWinTabControl;
using Prime.CacheInterfaces;
using Prime.Client.Caching;
using Prime.Common;
using Prime.DataObjects;
using Prime.Entities.ProjectControlling;

namespace Prime.Client.Controls.ProjectTasks
{
    public class ProjectTaskActivityTypeAssigmentsControl : UserControl
    {
        #region  private fields

        /// <summary>
        /// Stored filter that ApplyCurrentProjectTask pushes to the tree. Init sets it to None, and
        /// nothing else here writes it.
        /// </summary>
        private TreeProjectTaskAssigmentsBaseActivityTypeFilterType activityTypeFilter;

        private ProjectTask projectTask;
        /// <summary>
        /// Backing value for ShowHours. The setter also copies it to the employee assignment
        /// control.
        /// </summary>
        private bool showHours;
        private IContainer components;

        private Infragistics.Win.UltraWinTabControl.UltraTabStripControl tabStrip;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage sharedControlsPage;
        private SplitContainer splitContainer;
        private TreeProjectTaskAssignments treeProjectTaskAssignments;
        private ProjectTasksAssignmentsControl projectTasksAssignmentsControl;

        #endregion

        #region constructors

        /// <summary>
        /// Child controls exist only after InitializeComponent, so the handler wiring and the
        /// initial tree filter must follow it. Each handler is attached once per instance.
        /// </summary>
        public ProjectTaskActivityTypeAssigmentsControl()
        {
            InitializeComponent();

            treeProjectTaskAssignments.SetEnabled += TreeProjectTaskAssignmentsSetEnabled;
            treeProjectTaskAssignments.ActivityTypeFilter = TreeProjectTaskAssigmentsBaseActivityTypeFilterType.None;
            treeProjectTaskAssignments.DontAssignPercentages += TreeEmployeeDontAssignPercentages;
            tabStrip.SelectedTabChanged += OnTabStripSelectedTabChanged;
        }

        #endregion

        #region delegates

        /// <summary>
        /// Signature of the node-count notification that the tree raises and this control passes
        /// on.
        /// </summary>
        public delegate void DontAssignPercentagesDelegate(int nodeCount);

        public delegate void SetEnabledDelegate(bool enabled);
        #endregion

        #region events

        /// <summary>
        /// Raised after the details panel has taken the new node count.
        /// </summary>
        public event DontAssignPercentagesDelegate DontAssignPercentages;
        /// <summary>
        /// Raised before the details panel's enabled state is updated.
        /// </summary>
        public event SetEnabledDelegate SetEnabled;

        #endregion

        #region event methodes

        /// <summary>
        /// Relays the tree's enable state: the host is notified first, then the details panel below
        /// the tree is updated. The panel is updated even when the host has no subscriber.
        /// </summary>
        private void TreeProjectTaskAssignmentsSetEnabled(bool enabled)
        {
            if (SetEnabled != null)
            {
                SetEnabled(enabled);
            }
            projectTasksAssignmentsControl.SetEnabledState(enabled);
        }

        /// <summary>
        /// The details panel receives the count before the host is notified, so a host handler
        /// reading that panel sees the new value. The designer starts NodeCount at -1.
        /// </summary>
        private void TreeEmployeeDontAssignPercentages(int nodeCount)
        {
            projectTasksAssignmentsControl.NodeCount = nodeCount;
            if (DontAssignPercentages != null)
            {
                DontAssignPercentages(nodeCount);
            }
        }

        #endregion

        #region properties

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public int CurrentPreferredWidth
        {
            get
            {
                // Passes through to the details panel; this control adds nothing for the tabs or
                // the splitter.
                return projectTasksAssignmentsControl.CurrentPreferredWidth;
            }
        }

        public ProjectTaskAssignmentsEmployeeControl EmployeeAssignmentControl
        {
            // Resolved through the details panel on every read, so it is never cached here.
            get { return projectTasksAssignmentsControl.EmployeeAssignmentControl; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public ProjectTask ProjectTask
        {
            set
            {
                // Assigning the same instance again is ignored. Assigning null still clears both
                // child controls through ApplyCurrentProjectTask.
                if (value != projectTask)
                {
                    // The field must be stored first, because ApplyCurrentProjectTask reads the
                    // field rather than the value.
                    projectTask = value;
                    ApplyCurrentProjectTask(false);
                }
            }
        }

        public int SelectedTab
        {
            get
            {
                if (tabStrip == null || tabStrip.SelectedTab == null)
                {
                    // No strip or no selected tab reads as 0, which is the same index as the
                    // "Employees" tab.
                    return 0;
                }

                // This is the position in Tabs, as set up in InitializeComponent: 0 is "Employees"
                // and 1 is "ActivityTypes".
                return tabStrip.SelectedTab.Index;
            }
            set
            {
                // Only indexes 0 ("Employees") and 1 ("ActivityTypes") exist, and any other index
                // throws.
                tabStrip.Tabs[value].Selected = true;
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool ShowHours
        {
            get { return showHours; }
            set
            {
                // Reapplies the task even when the value is unchanged, but without forcing a tree
                // refresh.
                showHours = value;
                // Pushed to the employee control before the reapply, so that control already has
                // the new flag when it receives the task again.
                EmployeeAssignmentControl.ShowHours = value;
                ApplyCurrentProjectTask(false);
            }
        }

        /// <summary>
        /// Reads come straight from the tree, so a write is skipped whenever the tree already holds
        /// the value.
        /// </summary>
        private TreeProjectTaskAssigmentsBaseActivityTypeFilterType ActivityTypeFilter
        {
            get { return treeProjectTaskAssignments.ActivityTypeFilter; }
            set
            {
                // Writes to the tree only on a real change.
                if (value != ActivityTypeFilter)
                {
                    treeProjectTaskAssignments.ActivityTypeFilter = value;
                }
            }
        }

        #endregion

        #region methods

        /// <summary>
        /// The tree is updated before the details panel. With forceRefresh false, only the task
        /// assignments and, where a price list exists, the filter are reapplied.
        /// </summary>
        public void ApplyCurrentProjectTask(bool forceRefresh)
        {
            if (projectTask != null)
            {
                // The stored filter is reapplied only for tasks that have a price list. Otherwise
                // the tree keeps its current filter.
                if (projectTask.PriceListGuid != null)
                {
                    // Goes through the private property, so the tree is written only when its
                    // filter differs from the stored one.
                    ActivityTypeFilter = activityTypeFilter;
                }
            }
            treeProjectTaskAssignments.ProjectTask = projectTask;
            projectTasksAssignmentsControl.ProjectTask = projectTask;
            // Only a forced call makes the tree reload its values.
            if (forceRefresh)
            {
                // Runs after both children have the task, so the reload uses the task just
                // assigned.
                treeProjectTaskAssignments.RefreshValues();
            }
        }

        public void Init()
        {
            // The assignment cache is refreshed before either child control initializes.
            CacheManager.Instance.EmployeeActivityTypeAssignmentCache.Refresh();
            // The tree gets a null argument here; the details panel's Init takes no argument.
            treeProjectTaskAssignments.Init(null);
            projectTasksAssignmentsControl.Init();

            // Both the stored filter and the tree are reset to Everything, so a later
            // ApplyCurrentProjectTask reapplies that value.
            activityTypeFilter = TreeProjectTaskAssigmentsBaseActivityTypeFilterType.None;
            // Goes through the property, so the tree is written only if its current filter is not
            // already None.
            ActivityTypeFilter = TreeProjectTaskAssigmentsBaseActivityTypeFilterType.None;
        }

        /// <summary>
        /// The key is compared with ordinary case-sensitive string equality. For example,
        /// "Employees" or any other key sets EmployeeActivityType on both children.
        /// </summary>
        private void OnTabStripSelectedTabChanged(object sender, SelectedTabChangedEventArgs e)
        {
            try
            {
                // The "ActivityTypes" key selects relationship-type icons, and every other key
                // selects plain icons. The tree and the details panel are always kept on the same
                // view.
                if (e.Tab.Key ==
                    "ActivityTypes")
                {
                    treeProjectTaskAssignments.View = TreeProjectTaskAssignmentsViewStyle.ActivityTypeEmployee;
                    projectTasksAssignmentsControl.View = TreeProjectTaskAssignmentsViewStyle.ActivityTypeEmployee;
                }
                else
                {
                    treeProjectTaskAssignments.View = TreeProjectTaskAssignmentsViewStyle.EmployeeActivityType;
                    projectTasksAssignmentsControl.View = TreeProjectTaskAssignmentsViewStyle.EmployeeActivityType;
                }
            }
            catch (Exception ex)
            {
                // Failures are reported here and do not propagate out of the tab-change event.
                Globals.HandleException(ex, "", false);
            }
        }

        #endregion

        #region overrides

        /// <summary>
        /// Disposes the designer container, if one exists, before the base class disposes the
        /// control and its child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region designer

        /// <summary>
        /// Both tabs point to one shared page that holds the split container, so the same tree and
        /// panel appear under either tab. The tree is anchored on all sides inside the top panel,
        /// and the details panel fills the bottom panel. The splitter starts 155 pixels from the
        /// top.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            this.tabStrip = new Infragistics.Win.UltraWinTabControl.UltraTabStripControl();
            this.sharedControlsPage = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.treeProjectTaskAssignments = new TreeProjectTaskAssignments();
            this.projectTasksAssignmentsControl = new ProjectTasksAssignmentsControl();
            ((System.ComponentModel.ISupportInitialize)(this.tabStrip)).BeginInit();
            this.tabStrip.SuspendLayout();
            this.sharedControlsPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).BeginInit();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabStrip
            // 
            this.tabStrip.Controls.Add(this.sharedControlsPage);
            this.tabStrip.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabStrip.Location = new System.Drawing.Point(0, 0);
            this.tabStrip.Name = "tabStrip";
            this.tabStrip.SharedControls.AddRange(new System.Windows.Forms.Control[] {
            this.splitContainer});
            this.tabStrip.SharedControlsPage = this.sharedControlsPage;
            this.tabStrip.Size = new System.Drawing.Size(313, 302);
            this.tabStrip.TabIndex = 10;
            ultraTab1.Key = "Employees";
            ultraTab1.Text = "Mitarbeiter";
            ultraTab2.Key = "ActivityTypes";
            ultraTab2.Text = "Leistungsarten";
            this.tabStrip.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2});
            // 
            // sharedControlsPage
            // 
            this.sharedControlsPage.Controls.Add(this.splitContainer);
            this.sharedControlsPage.Location = new System.Drawing.Point(1, 23);
            this.sharedControlsPage.Name = "sharedControlsPage";
            this.sharedControlsPage.Size = new System.Drawing.Size(309, 276);
            // 
            // splitContainer
            // 
            this.splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer.Location = new System.Drawing.Point(0, 0);
            this.splitContainer.Name = "splitContainer";
            this.splitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer.Panel1
            // 
            this.splitContainer.Panel1.Controls.Add(this.treeProjectTaskAssignments);
            // 
            // splitContainer.Panel2
            // 
            this.splitContainer.Panel2.Controls.Add(this.projectTasksAssignmentsControl);
            this.splitContainer.Size = new System.Drawing.Size(309, 276);
            this.splitContainer.SplitterDistance = 155;
            this.splitContainer.TabIndex = 4;
            // 
            // treeProjectTaskAssignments
            // 
            this.treeProjectTaskAssignments.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.treeProjectTaskAssignments.Location = new System.Drawing.Point(0, 0);
            this.treeProjectTaskAssignments.Name = "treeProjectTaskAssignments";
            this.treeProjectTaskAssignments.Size = new System.Drawing.Size(309, 129);
            this.treeProjectTaskAssignments.TabIndex = 0;
            this.treeProjectTaskAssignments.View = Prime.Common.TreeProjectTaskAssignmentsViewStyle.ActivityTypeEmployee;
            // 
            // projectTasksAssignmentsControl
            // 
            this.projectTasksAssignmentsControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.projectTasksAssignmentsControl.Location =  new System.Drawing.Point(0,  0);
            this.projectTasksAssignmentsControl.Name = "projectTasksAssignmentsControl";
            this.projectTasksAssignmentsControl.NodeCount = -1;
            this.projectTasksAssignmentsControl.Size = new System.Drawing.Size(309, 117);
            this.projectTasksAssignmentsControl.TabIndex = 3;
            this.projectTasksAssignmentsControl.View = Prime.Common.TreeProjectTaskAssignmentsViewStyle.ActivityTypeEmployee;
            // 
            // ProjectTaskActivityTypeAssigmentsControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabStrip);
            this.Name = "ProjectTaskActivityTypeAssigmentsControl";
            this.Size = new System.Drawing.Size(313, 302);
            ((System.ComponentModel.ISupportInitialize)(this.tabStrip)).EndInit();
            this.tabStrip.ResumeLayout(false);
            this.sharedControlsPage.ResumeLayout(false);
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel1.PerformLayout();
            this.splitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).EndInit();
            this.splitContainer.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
