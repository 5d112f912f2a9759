/*
 * Hosts two assignment trees in the same area, one grouped by activity type and one by employee,
 * and shows only one of them at a time. The ProjectTask and ActivityTypeFilter properties act on
 * the visible tree only. Switching the view copies the task and filter from the visible tree to
 * the other before that one becomes active. Refresh requests from either tree make the other tree
 * re-apply its values, and events from the inner trees are passed on to the container's own
 * subscribers.
 */
using Prime.Client.Controller;
using Prime.Client.Properties;
using Prime.DataObjects;
using Prime.Entities;
using Prime.Entities.ProjectControlling;
using Infragistics.Win;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinTree;
using System.Windows.Forms;

namespace Prime.Client.Controls.ProjectTasks
{
    using System.ComponentModel;
    using Common;
    using Prime.Common;

    /// <summary>
    /// Represents the tree view for the project task assignments
    /// </summary>
    public partial class TreeProjectTaskAssignments : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// The tree that is currently visible and receives forwarded property values; it starts as
        /// the activity type tree.
        /// </summary>
        private TreeProjectTaskAssigmentsBase activeControl;
        /// <summary>
        /// Set by Init; until then ApplyViewStyle does nothing, so a view chosen before Init takes
        /// effect during Init.
        /// </summary>
        private bool initialized;
        private PriceList internalPriceList;
        private TreeProjectTaskAssignmentsViewStyle viewStyle;

        public delegate void DontAssignPercentagesDelegate(int nodeCount);
      
        public TreeProjectTaskAssignments()
        {
            InitializeComponent();

            this.activeControl = this.treeActivityType;

            // SetEnabled is taken only from the employee tree, and DontAssignPercentages further
            // down only from the activity type tree.
            this.treeEmployee.SetEnabled += TreeEmployeeSetEnabled;
            this.treeActivityType.Visible = true;
            this.treeEmployee.Visible = false;

            this.treeActivityType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeEmployee.Dock = System.Windows.Forms.DockStyle.Fill;

            this.treeActivityType.DontAssignPercentages += TreeEmployeeDontAssignPercentages;

            // Each tree's refresh request re-applies the other tree, so a change made in one view
            // shows in the other when it becomes visible.
            this.treeEmployee.RefreshTreeCheckStates += this.TreeEmployeeRefreshTreeCheckStates;
            this.treeActivityType.RefreshTreeCheckStates += this.TreeActivityTypeRefreshTreeCheckStates;
        }

        private void TreeActivityTypeRefreshTreeCheckStates()
        {
            this.treeEmployee.ApplyValues();
        }

        private void TreeEmployeeRefreshTreeCheckStates()
        {
            this.treeActivityType.ApplyValues();
        }

        public delegate void SetEnabledDelegate(bool enabled);

        public event DontAssignPercentagesDelegate DontAssignPercentages;

        public event SetEnabledDelegate SetEnabled;

        private void TreeEmployeeSetEnabled(bool enabled)
        {
            if (SetEnabled != null)
            {
                SetEnabled(enabled);
            }
        }

        private void TreeEmployeeDontAssignPercentages(int nodeCount)
        {
            if (DontAssignPercentages != null)
            {
                DontAssignPercentages(nodeCount);
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public TreeProjectTaskAssigmentsBaseActivityTypeFilterType ActivityTypeFilter
        {
            get
            {
                return this.activeControl.ActivityTypeFilter;
            }
            set
            {
                // Affects only the visible tree; the hidden tree receives the value when the view
                // switches.
                this.activeControl.ActivityTypeFilter = value;
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ProjectTask ProjectTask
        {
            get
            {
                return this.activeControl.ProjectTask;
            }
            set
            {
                this.activeControl.ProjectTask = value;
            }
        }

        public TreeProjectTaskAssignmentsViewStyle View
        {
            get { return this.viewStyle; }
            set
            {
                if (value != this.viewStyle)
                {
                    this.viewStyle = value;
                    ApplyViewStyle();
                }
            }
        }

        /// <summary>
        /// Both trees build their nodes against the same price list before the chosen view is
        /// applied.
        /// </summary>
        public void Init(PriceList priceList)
        {
            this.internalPriceList = priceList;
            this.treeEmployee.Init(this.internalPriceList);
            this.treeActivityType.Init(this.internalPriceList);
            this.initialized = true;
            ApplyViewStyle();
        }

        /// <summary>
        /// Forces both trees to reload, each with the task it already holds; the hidden tree may
        /// still hold the task it had when it was last visible.
        /// </summary>
        public void RefreshValues()
        {
            this.treeEmployee.SetProjectTask(this.treeEmployee.ProjectTask, true);
            this.treeActivityType.SetProjectTask(this.treeActivityType.ProjectTask, true);
        }

        private void ApplyViewStyle()
        {
            if (this.initialized)
            {
                // Any view other than ActivityTypeEmployee shows the employee tree.
                if (this.viewStyle == TreeProjectTaskAssignmentsViewStyle.ActivityTypeEmployee)
                {
                    if (this.activeControl != this.treeActivityType)
                    {
                        this.treeEmployee.Visible = false;
                        this.treeActivityType.Visible = true;
                        // The task and filter are copied while activeControl still points to the
                        // old tree, which is why it is reassigned only afterwards.
                        this.treeActivityType.ProjectTask = this.activeControl.ProjectTask;
                        this.treeActivityType.ActivityTypeFilter = this.activeControl.ActivityTypeFilter;
                        this.activeControl = this.treeActivityType;
                    }
                }
                else if (this.activeControl != this.treeEmployee)
                {
                    this.treeActivityType.Visible = false;
                    this.treeEmployee.Visible = true;
                    this.treeEmployee.ProjectTask = this.activeControl.ProjectTask;
                    this.treeEmployee.ActivityTypeFilter = this.activeControl.ActivityTypeFilter;
                    this.activeControl = this.treeEmployee;
                }
            }
        }
    }

}
