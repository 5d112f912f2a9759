using Prime.Client.Controller;
using Prime.DataObjects;
using Infragistics.Win.UltraWinTree;

namespace Prime.Client.Controls.ProjectTasks
{
    /// <summary>
    /// Represents the tree view for project task assigments
    /// </summary>
    partial class TreeProjectTaskAssignments
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private TreeProjectTaskAssignmentsActivityType treeActivityType;
        private TreeProjectTaskAssignmentsEmployee treeEmployee;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.treeActivityType = new TreeProjectTaskAssignmentsActivityType();
            this.treeEmployee = new TreeProjectTaskAssignmentsEmployee();
            this.SuspendLayout();
            // 
            // treeActivityType
            // 
            this.treeActivityType.ActivityTypeFilter = Prime.Common.TreeProjectTaskAssigmentsBaseActivityTypeFilterType.Filter;
            this.treeActivityType.Location = new System.Drawing.Point(14, 14);
            this.treeActivityType.Name = "treeActivityType";
            this.treeActivityType.ProjectTask = null;
            this.treeActivityType.Size = new System.Drawing.Size(67, 60);
            this.treeActivityType.TabIndex = 0;
            // 
            // treeEmployee
            // 
            this.treeEmployee.ActivityTypeFilter = Prime.Common.TreeProjectTaskAssigmentsBaseActivityTypeFilterType.Filter;
            this.treeEmployee.ExpandBranches = true;
            this.treeEmployee.Location = new System.Drawing.Point(14, 80);
            this.treeEmployee.Name = "treeEmployee";
            this.treeEmployee.ProjectTask = null;
            this.treeEmployee.Size = new System.Drawing.Size(67, 42);
            this.treeEmployee.TabIndex = 1;
            // 
            // TreeProjectTaskAssignments
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.treeEmployee);
            this.Controls.Add(this.treeActivityType);
            this.Name = "TreeProjectTaskAssignments";
            this.ResumeLayout(false);

        }

        #endregion
    }
}
