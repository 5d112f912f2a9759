using System.Windows.Forms;
using Prime.Common;
using Prime.DataObjects;
using Prime.Entities.ProjectControlling;
using Infragistics.Win.UltraWinTree;
using Prime.Controller;
using Prime.Client.Properties;

namespace Prime.Client.Controls.ProjectTasks
{
    partial class TreeProjectTaskAssigmentsBase
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            Infragistics.Win.UltraWinTree.UltraTreeColumnSet ultraTreeColumnSet1 = new Infragistics.Win.UltraWinTree.UltraTreeColumnSet();
            this.ultraTree = new Infragistics.Win.UltraWinTree.UltraTree();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTree)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraTree
            // 
            this.ultraTree.ColumnSettings.RootColumnSet = ultraTreeColumnSet1;
            this.ultraTree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraTree.Location = new System.Drawing.Point(0, 0);
            this.ultraTree.Name = "ultraTree";
            this.ultraTree.Size = new System.Drawing.Size(150, 150);
            this.ultraTree.TabIndex = 0;
            // 
            // TreeProjectTaskAssigmentsBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ultraTree);
            this.Name = "TreeProjectTaskAssigmentsBase";
            ((System.ComponentModel.ISupportInitialize)(this.ultraTree)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        protected Infragistics.Win.UltraWinTree.UltraTree ultraTree;


    }
}
