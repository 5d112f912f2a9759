/*
 * Stacks the general, time, cost, other and employee-share parts of a project task from top to
 * bottom in one scrolling flow panel and hands the selected task to each part. ShowHours and
 * NodeCount are forwarded only to the parts that use them. CurrentPreferredWidth tells the host
 * how wide the stack needs to be.
 */
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Prime.Entities.ProjectControlling;

namespace Prime.Client.Controls.ProjectTasks
{
    /// <summary>
    /// The general section of the project task window: general, time, cost and other properties
    /// of the selected task one below the other, and the employee shares.
    /// </summary>
    public class ProjectTaskPropertiesControl : UserControl, IProjectTaskControl
    {
        private IContainer components;
        private FlowLayoutPanel panel;
        private ProjectTaskGeneralPropertiesControl generalPropertiesControl;
        private ProjectTaskTimePropertiesControl timePropertiesControl;
        private ProjectTaskCosts costsControl;
        private ProjectTaskOtherPropertiesControl otherPropertiesControl;
        private ProjectTaskAssignmentsEmployeeControl employeeAssinmentControl;
        private ProjectTask projectTask;
        private bool showHours;

        public ProjectTaskPropertiesControl()
        {
            this.InitializeComponent();
        }

        public ProjectTaskAssignmentsEmployeeControl EmployeeAssinmentControl
        {
            get { return this.employeeAssinmentControl; }
        }

        /// <summary>Assigning a task, even the same one again, makes every part show its values anew.</summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ProjectTask ProjectTask
        {
            get { return this.projectTask; }
            set
            {
                this.projectTask = value;
                // Only the parts that implement IProjectTaskControl are reached; each one gets
                // null before the task, so its setter runs twice for every assignment.
                foreach (IProjectTaskControl control in this.panel.Controls.OfType<IProjectTaskControl>())
                {
                    control.ProjectTask = null;
                    control.ProjectTask = value;
                }
            }
        }

        /// <summary>Efforts in hours (true) or person-days (false).</summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool ShowHours
        {
            get { return this.showHours; }
            set
            {
                this.showHours = value;
                // The time, cost and other parts are not given the unit.
                this.generalPropertiesControl.ShowHours = value;
                this.employeeAssinmentControl.ShowHours = value;
            }
        }

        /// <summary>Number of tasks selected in the tree (-1: not known).</summary>
        public int NodeCount
        {
            get { return this.employeeAssinmentControl.NodeCount; }
            // Kept in the share part, which uses it to decide whether percent cells can be edited.
            set { this.employeeAssinmentControl.NodeCount = value; }
        }

        /// <summary>The width the widest part needs.</summary>
        public int CurrentPreferredWidth
        {
            get
            {
                // The share part is measured by the width its columns need rather than its control
                // width; with no other parts, DefaultIfEmpty gives 0.
                int width = this.panel.Controls.Cast<Control>().Where(c => c != this.employeeAssinmentControl).Select(c => c.Width).DefaultIfEmpty(0).Max();
                // Parts 300 and 320 px wide and a share grid needing 340 give 340 plus the scroll
                // bar width plus 10, which leaves room for the panel's vertical scroll bar.
                return System.Math.Max(width, this.employeeAssinmentControl.CurrentPreferredWidth) + SystemInformation.VerticalScrollBarWidth + 10;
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

        /// <summary>
        /// TopDown with WrapContents off keeps all parts in one column, and AutoScroll adds a
        /// scroll bar when they are taller than the control.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel = new FlowLayoutPanel();
            this.generalPropertiesControl = new ProjectTaskGeneralPropertiesControl();
            this.timePropertiesControl = new ProjectTaskTimePropertiesControl();
            this.costsControl = new ProjectTaskCosts();
            this.otherPropertiesControl = new ProjectTaskOtherPropertiesControl();
            this.employeeAssinmentControl = new ProjectTaskAssignmentsEmployeeControl();
            this.panel.SuspendLayout();
            this.SuspendLayout();
            this.panel.AutoScroll = true;
            this.panel.Dock = DockStyle.Fill;
            this.panel.FlowDirection = FlowDirection.TopDown;
            this.panel.WrapContents = false;
            this.panel.Name = "panel";
            this.panel.Controls.Add(this.generalPropertiesControl);
            this.panel.Controls.Add(this.timePropertiesControl);
            this.panel.Controls.Add(this.costsControl);
            this.panel.Controls.Add(this.otherPropertiesControl);
            this.panel.Controls.Add(this.employeeAssinmentControl);
            this.generalPropertiesControl.Name = "generalPropertiesControl";
            this.generalPropertiesControl.TabIndex = 0;
            this.timePropertiesControl.Name = "timePropertiesControl";
            this.timePropertiesControl.TabIndex = 1;
            this.costsControl.Name = "costsControl";
            this.costsControl.TabIndex = 2;
            this.otherPropertiesControl.Name = "otherPropertiesControl";
            this.otherPropertiesControl.TabIndex = 3;
            this.employeeAssinmentControl.Name = "employeeAssinmentControl";
            this.employeeAssinmentControl.TabIndex = 4;
            this.Controls.Add(this.panel);
            this.Name = "ProjectTaskPropertiesControl";
            this.Size = new System.Drawing.Size(350, 600);
            this.panel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
