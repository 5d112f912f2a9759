using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Prime.Client.Controls
{
    partial class ChangeSetListControl
    {
        private IContainer components = null;
        private ListView listView;
        private System.Windows.Forms.ColumnHeader columnHeaderDate;
        private System.Windows.Forms.ColumnHeader columnHeaderProject;
        private void InitializeComponent()
        {
            this.listView = new System.Windows.Forms.ListView();
            this.columnHeaderDate = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderProject = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            // 
            // listView
            // 
            this.listView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderDate,
            this.columnHeaderProject});
            this.listView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listView.FullRowSelect = true;
            this.listView.Location = new System.Drawing.Point(0, 0);
            this.listView.MultiSelect = false;
            this.listView.Name = "listView";
            this.listView.ShowGroups = false;
            this.listView.Size = new System.Drawing.Size(150, 150);
            this.listView.TabIndex = 0;
            this.listView.UseCompatibleStateImageBehavior = false;
            this.listView.View = System.Windows.Forms.View.Details;
            // 
            // columnHeaderDate
            // 
            this.columnHeaderDate.Text = "Datum";
            this.columnHeaderDate.Width = 120;
            // 
            // columnHeaderProject
            // 
            this.columnHeaderProject.Text = "Projekt";
            this.columnHeaderProject.Width = 120;
            // 
            // ChangeSetListControl
            // 
            this.Controls.Add(this.listView);
            this.DoubleBuffered = true;
            this.Name = "ChangeSetListControl";
            this.ResumeLayout(false);

        }
    }
}
