/*
 * Hosts one ProjectTaskAssignmentsEmployeeControl that fills the whole area. The task, the
 * selected node count, the enabled state and Init all pass straight through to that control.
 * NodeCount is also kept locally, and View is only stored: nothing in this class reads it.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Prime.Common;
using Prime.Entities.ProjectControlling;

namespace Prime.Client.Controls.ProjectTasks
{
    /// <summary>
    /// Details below the assignment tree: the employee shares of the current task.
    /// </summary>
    public class ProjectTasksAssignmentsControl : UserControl, IProjectTaskControl
    {
        private IContainer components;
        /// <summary>
        /// The single child that does the actual display; every public member here forwards to it.
        /// </summary>
        private ProjectTaskAssignmentsEmployeeControl employeeAssignmentControl;
        private int nodeCount = -1;

        public ProjectTasksAssignmentsControl()
        {
            this.InitializeComponent();
        }

        public ProjectTaskAssignmentsEmployeeControl EmployeeAssignmentControl
        {
            get { return this.employeeAssignmentControl; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ProjectTask ProjectTask
        {
            get { return this.employeeAssignmentControl.ProjectTask; }
            set { this.employeeAssignmentControl.ProjectTask = value; }
        }

        /// <summary>Number of tasks selected in the tree (-1: not known).</summary>
        public int NodeCount
        {
            get { return this.nodeCount; }
            set
            {
                // Stored here as well, so the getter answers without asking the inner control.
                this.nodeCount = value;
                this.employeeAssignmentControl.NodeCount = value;
            }
        }

        /// <summary>How the tree above shows its entries; kept so both stay on the same view.</summary>
        public TreeProjectTaskAssignmentsViewStyle View { get; set; }

        public int CurrentPreferredWidth
        {
            // Lets the host size its panel to what the inner control wants.
            get { return this.employeeAssignmentControl.CurrentPreferredWidth; }
        }

        /// <summary>
        /// Forwards to the inner control's ApplyCurrentProjectTask; nothing else happens here.
        /// </summary>
        public void Init()
        {
            this.employeeAssignmentControl.ApplyCurrentProjectTask();
        }

        public void SetEnabledState(bool enabled)
        {
            // Only the inner control is switched; this control itself keeps its enabled state.
            this.employeeAssignmentControl.Enabled = enabled;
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
            this.employeeAssignmentControl = new ProjectTaskAssignmentsEmployeeControl();
            this.SuspendLayout();
            this.employeeAssignmentControl.Dock = DockStyle.Fill;
            this.employeeAssignmentControl.Name = "employeeAssignmentControl";
            this.employeeAssignmentControl.TabIndex = 0;
            this.Controls.Add(this.employeeAssignmentControl);
            this.Name = "ProjectTasksAssignmentsControl";
            this.Size = new System.Drawing.Size(320, 150);
            this.ResumeLayout(false);
        }
    }
}
