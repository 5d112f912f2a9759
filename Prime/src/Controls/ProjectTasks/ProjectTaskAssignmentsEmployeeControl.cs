/*
 * Lists the employees assigned to one project task with their percent share and effort, converting
 * the effort from minutes into hours or person-days. ApplyCurrentProjectTask rebuilds the rows
 * whenever the task, the unit or a share changes, and it keeps each assignment in its row's Tag.
 * When an edit of a percent cell ends, the parsed value is written back to that assignment and the
 * rows are rebuilt. After every rebuild, CheckForCompletePercentage shows or hides the warning
 * depending on whether the shares add up to exactly 100. Shares can be edited only for a task
 * without child nodes while at most one task is selected.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Prime.Client.Caching;
using Prime.Entities.ProjectControlling;

namespace Prime.Client.Controls.ProjectTasks
{
    /// <summary>
    /// The employees assigned to a project task with their share (percent, editable on leaf
    /// tasks) and the effort that share gives, in hours or person-days.
    /// </summary>
    public class ProjectTaskAssignmentsEmployeeControl : UserControl, IProjectTaskControl
    {
        private IContainer components;
        private DataGridView gridAssignments;
        private DataGridViewTextBoxColumn columnEmployee;
        private DataGridViewTextBoxColumn columnPercent;
        private DataGridViewTextBoxColumn columnEffort;
        private Label labelWarning;
        private ProjectTask projectTask;
        /// <summary>
        /// True while the rows are rebuilt, so CellEndEdit ignores edits that the rebuild itself
        /// ends.
        /// </summary>
        private bool showHours;
        private bool isFilling;

        public ProjectTaskAssignmentsEmployeeControl()
        {
            this.InitializeComponent();
            this.gridAssignments.CellEndEdit += this.GridAssignmentsCellEndEdit;
            // -1 counts as at most one task, so shares stay editable until a caller sets a higher
            // count.
            this.NodeCount = -1;
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ProjectTask ProjectTask
        {
            get { return this.projectTask; }
            set
            {
                this.projectTask = value;
                this.ApplyCurrentProjectTask();
            }
        }

        /// <summary>Effort in hours (true) or person-days (false).</summary>
        public bool ShowHours
        {
            get { return this.showHours; }
            set
            {
                this.showHours = value;
                // The rows are rebuilt so the effort column is recalculated in the new unit.
                this.columnEffort.HeaderText = value ? "Aufwand (Std.)" : "Aufwand (PT)";
                this.ApplyCurrentProjectTask();
            }
        }

        /// <summary>Number of selected tasks; shares are edited only for a single task.</summary>
        public int NodeCount { get; set; }

        /// <summary>The width the columns need.</summary>
        public int CurrentPreferredWidth
        {
            // At the designer widths the columns add up to 150 + 70 + 90 = 310, and the row header
            // width and 25 are added to that.
            get { return this.gridAssignments.Columns.Cast<DataGridViewColumn>().Sum(c => c.Width) + this.gridAssignments.RowHeadersWidth + 25; }
        }

        /// <summary>
        /// True when the task has no employees or their shares add up to 100 percent; otherwise
        /// the warning is shown.
        /// </summary>
        public bool CheckForCompletePercentage()
        {
            // The sum must be exactly 100: three shares of 33.33 give 99.99 and show the warning,
            // while 60 and 40 pass.
            bool complete = this.projectTask == null || this.projectTask.Assignments.EmployeeAssignments.Count == 0
                || this.projectTask.Assignments.EmployeeAssignments.Sum(a => a.Percent) == 100m;
            this.labelWarning.Visible = !complete;
            return complete;
        }

        public void ApplyCurrentProjectTask()
        {
            this.isFilling = true;
            this.gridAssignments.Rows.Clear();
            if (this.projectTask != null)
            {
                // A task with child nodes, or more than one selected task, makes the percent cells
                // read only.
                bool editable = this.projectTask.ChildNodes.Count == 0 && this.NodeCount <= 1;
                foreach (ProjectTaskEmployeeAssigment assignment in this.projectTask.Assignments.EmployeeAssignments)
                {
                    var employee = CacheManager.Instance.EmployeeCache.Get(assignment.EmployeeId);
                    // Falls back to the employee id as text when the cache has no such employee.
                    int row = this.gridAssignments.Rows.Add(employee != null ? employee.Name : assignment.EmployeeId.ToString(),
                        assignment.Percent, this.GetEffortText(assignment.Effort));
                    // The Tag lets CellEndEdit find the assignment behind an edited row.
                    this.gridAssignments.Rows[row].Tag = assignment;
                    this.gridAssignments.Rows[row].Cells[1].ReadOnly = !editable;
                }
            }
            this.isFilling = false;
            this.CheckForCompletePercentage();
        }

        /// <summary>Effort is kept in minutes; person-days use the controller's hours per day.</summary>
        private string GetEffortText(decimal effortMinutes)
        {
            decimal hours = effortMinutes / 60;
            // No controller or an HoursPerDay of 0 falls back to hours and avoids dividing by
            // zero; 960 minutes give 16.00 hours, or 2.00 person-days at 8 hours per day.
            if (this.showHours || this.projectTask.Controller == null || this.projectTask.Controller.HoursPerDay == 0)
            {
                return hours.ToString("N2");
            }
            return (hours / this.projectTask.Controller.HoursPerDay).ToString("N2");
        }

        private void GridAssignmentsCellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (this.isFilling || e.ColumnIndex != 1)
            {
                return;
            }
            try
            {
                var assignment = (ProjectTaskEmployeeAssigment)this.gridAssignments.Rows[e.RowIndex].Tag;
                decimal percent;
                // Parses with the current culture's number format; input that does not parse
                // leaves the share unchanged, and the rebuild puts the old value back into the
                // cell.
                if (decimal.TryParse(Convert.ToString(this.gridAssignments.Rows[e.RowIndex].Cells[1].Value), out percent))
                {
                    assignment.Percent = percent;
                }
                // The rebuild shows the assignment's current effort and updates the warning for
                // the new sum.
                this.ApplyCurrentProjectTask();
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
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
            this.gridAssignments = new DataGridView();
            this.columnEmployee = new DataGridViewTextBoxColumn();
            this.columnPercent = new DataGridViewTextBoxColumn();
            this.columnEffort = new DataGridViewTextBoxColumn();
            this.labelWarning = new Label();
            ((ISupportInitialize)(this.gridAssignments)).BeginInit();
            this.SuspendLayout();
            this.columnEmployee.HeaderText = "Mitarbeiter";
            this.columnEmployee.Name = "columnEmployee";
            this.columnEmployee.ReadOnly = true;
            this.columnEmployee.Width = 150;
            this.columnPercent.HeaderText = "Anteil (%)";
            this.columnPercent.Name = "columnPercent";
            this.columnPercent.Width = 70;
            this.columnEffort.HeaderText = "Aufwand (PT)";
            this.columnEffort.Name = "columnEffort";
            this.columnEffort.ReadOnly = true;
            this.columnEffort.Width = 90;
            this.gridAssignments.AllowUserToAddRows = false;
            this.gridAssignments.AllowUserToDeleteRows = false;
            this.gridAssignments.Columns.AddRange(new DataGridViewColumn[] { this.columnEmployee, this.columnPercent, this.columnEffort });
            this.gridAssignments.Dock = DockStyle.Fill;
            this.gridAssignments.Name = "gridAssignments";
            this.gridAssignments.RowHeadersVisible = false;
            this.gridAssignments.TabIndex = 0;
            this.labelWarning.Dock = DockStyle.Bottom;
            this.labelWarning.ForeColor = System.Drawing.Color.Red;
            this.labelWarning.Name = "labelWarning";
            this.labelWarning.Text = "Die Anteile der Mitarbeiter ergeben nicht 100 %.";
            this.labelWarning.Visible = false;
            this.Controls.Add(this.gridAssignments);
            this.Controls.Add(this.labelWarning);
            this.Name = "ProjectTaskAssignmentsEmployeeControl";
            this.Size = new System.Drawing.Size(320, 150);
            ((ISupportInitialize)(this.gridAssignments)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
