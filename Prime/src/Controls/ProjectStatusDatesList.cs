/*
 * Shows every project time point from the cache as a grid row with a read-only name and an
 * editable date, and keeps a caller's list of status dates in step with the edits. Init stores the
 * controller and list, then builds one row per cached time point and fills the date from the first
 * list entry with the same status id. After each row edit, the handler updates or removes matching
 * list entries and flags the controller's project as changed. GetStatusDates rebuilds save-ready
 * entries from the grid rows, not from the list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Prime.Client.Caching;
using Prime.Controller;
using Prime.DataObjects;
using Infragistics.Win.UltraWinDataSource;

namespace Prime.Client.Controls
{
    public class ProjectStatusDatesList : UserControl
    {
        /// <summary>
        /// Held by reference, so the updates and removals made in the row-update handler change the
        /// caller's own list.
        /// </summary>
        private List<ProjectStatusDatesData> internalProjectStatus;
        private UltraDataSource dataSource;
        /// <summary>
        /// Set only by Init, and the row-update handler dereferences it, so Init must run before
        /// the user can edit rows.
        /// </summary>
        private ProjectController projectController;

        public ProjectStatusDatesList()
        {
            InitializeComponent();
            InitGrid();
        }

        private void InitGrid()
        {
            // Row store behind the grid. Init, the handler and GetStatusDates address cells by
            // index (0 is ID, 1 is Name, 2 is Date), so this column order must stay as it is.
            dataSource = new UltraDataSource();
            dataSource.Band.Columns.Add("ID", typeof(int));
            dataSource.Band.Columns.Add("Name", typeof(string));
            dataSource.Band.Columns.Add("Date", typeof(DateTime));

            // RowSelectors
            ultraGrid.DisplayLayout.Override.RowSelectors = DefaultableBoolean.False;

            // Scollbars
            ultraGrid.DisplayLayout.ScrollBounds = ScrollBounds.ScrollToFill;

            // High Datarows
            ultraGrid.DisplayLayout.Override.DefaultRowHeight = 14;

            // Datarows space
            ultraGrid.DisplayLayout.Override.RowSpacingAfter = 0;

            // High headerrow
            ultraGrid.DisplayLayout.Bands[0].Override.DefaultRowHeight = 14;

            // Col ID
            UltraGridColumn col = ultraGrid.DisplayLayout.Bands[0].Columns.Add("ID");
            col.DataType = typeof(string);
            col.Header.Caption = "ID";
            col.Hidden = true;

            // Col Name
            col = ultraGrid.DisplayLayout.Bands[0].Columns.Add("Name");
            col.DataType = typeof(string);
            col.Header.Caption = "Bezeichnung";
            col.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            // Names come from the cache and are shown read-only; only the date column stays
            // editable.
            col.CellActivation = Activation.NoEdit;
            col.CellAppearance.BackColor = SystemColors.Control;
            col.CellAppearance.ForeColorDisabled = SystemColors.WindowText;            

            // Col Date
            col = ultraGrid.DisplayLayout.Bands[0].Columns.Add("Date");
            col.DataType = typeof(DateTime);
            col.Header.Caption = "Datum";            

            ultraGrid.SetDataBinding(dataSource, string.Empty, true, true);

            // Hooked after binding, so each committed row edit writes back into the internal list.
            ultraGrid.AfterRowUpdate += UltraGridAfterRowUpdate;
        }
        /// <summary>
        /// Füllt die Liste nur
        /// </summary>
        /// <param name="projectStatus"></param>
        public void Fill(List<ProjectStatusDatesData> projectStatus)
        {            
            // Only replaces the list reference: no rows are built and the controller stays unset.
            internalProjectStatus = projectStatus;
        }

        public void Init(ProjectController controller, List<ProjectStatusDatesData> projectStatus)
        {
            projectController = controller;
            internalProjectStatus = projectStatus;

            List<ProjektZeitpunkteData> classes = CacheManager.Instance.ProjectTimePointCache.GetAll();

            ultraGrid.BeginUpdate();
            // Batches the row inserts so the grid refreshes once at EndUpdate instead of once per
            // row.
            dataSource.SuspendBindingNotifications();
            // DataTable aufbauen
            int i = 0;
            foreach (ProjektZeitpunkteData projektZeitpunkt in classes)
            {
                var row = dataSource.Rows.Add();
                row[0] = projektZeitpunkt.Id;
                row[1] = projektZeitpunkt.Name;
                // Empty by default, so a time point without a matching entry keeps DBNull.
                // Example: time points 1 and 2 with one list entry for id 2 give rows (1, DBNull)
                // and (2, that entry's date).
                row[2] = DBNull.Value;

                foreach (ProjectStatusDatesData projectStatu in projectStatus)
                {
                    if (projectStatu.ProjectStatusId == projektZeitpunkt.Id)
                    {
                        row[2] = projectStatu.Date;
                        // Stops at the first match, so if an id appears twice in the list only its
                        // first date is shown.
                        break;
                    }
                }
                i++;
            }
            dataSource.ResumeBindingNotifications();
            ultraGrid.EndUpdate();
            // Sizes the Name column to the visible rows, which only exist once the loop above has
            // filled them.
            ultraGrid.DisplayLayout.Bands[0].Columns[1].PerformAutoResize(PerformAutoSizeType.VisibleRows);
        }

        void UltraGridAfterRowUpdate(object sender, RowEventArgs e)
        {
            int id = (int)e.Row.Cells[0].Value;

            DateTime? date = null;

            // DB Datenwerte werden gesetzt
            if (e.Row.Cells[2].Value != DBNull.Value)
            {
                date = (DateTime)e.Row.Cells[2].Value;
            }

            // A cleared date cell reads back as DBNull, so a null date here means the entry is
            // removed.
            if (date.HasValue)
            {
                // Datum setzen
                foreach (var projectStatu in internalProjectStatus)
                {
                    // Every entry with this id is updated; an id that has no entry in the list is
                    // not added here.
                    if (projectStatu.ProjectStatusId == id)
                    {
                        projectStatu.Date = date.Value;
                    }
                }
            }
            else
            {
                // Löschen
                ProjectStatusDatesData itemToRemove = null;
                foreach (var projectStatu in internalProjectStatus)
                {
                    if (projectStatu.ProjectStatusId == id)
                    {
                        // The loop has no break, so the last matching entry is the one removed.
                        itemToRemove = projectStatu;
                    }
                }
                if (itemToRemove != null) internalProjectStatus.Remove(itemToRemove);
            }

            // Runs for both updates and removals, marking the project as changed and notifying
            // listeners.
            projectController.ProjectStateChanged = true;
            projectController.RaiseProjectChangedEvent(null);           
        }

        public List<ProjectStatusDatesData> GetStatusDates(int projectId)
        {
            List<ProjectStatusDatesData> projectStatesToSave = new List<ProjectStatusDatesData>();
            foreach (UltraDataRow row in dataSource.Rows)
            {
                // Rows with an empty date are left out. Example: rows (1, DBNull) and (2, d) with
                // projectId 7 give a single entry with ProjectStatusId 2, Date d and ProjectId 7.
                if (!(row[2] is DBNull))
                {
                    projectStatesToSave.Add(new ProjectStatusDatesData
                        {
                            Date = (DateTime)row[2],
                            ProjectStatusId = (int)row[0],
                            ProjectId = projectId
                        });                    
                }
            }

            return projectStatesToSave;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.ultraGrid = new Infragistics.Win.UltraWinGrid.UltraGrid();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraGrid
            // 
            this.ultraGrid.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.ultraGrid.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ultraGrid.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.ultraGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraGrid.Location = new System.Drawing.Point(0, 0);
            this.ultraGrid.Name = "ultraGrid";
            this.ultraGrid.Size = new System.Drawing.Size(210, 212);
            this.ultraGrid.TabIndex = 0;
            // 
            // ProjectStatusDatesList
            // 
            this.Controls.Add(this.ultraGrid);
            this.Name = "ProjectStatusDatesList";
            this.Size = new System.Drawing.Size(210, 212);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGrid)).EndInit();
            this.ResumeLayout(false);

        }

        private UltraGrid ultraGrid;
        #endregion

        private System.ComponentModel.IContainer components;
    }
}
