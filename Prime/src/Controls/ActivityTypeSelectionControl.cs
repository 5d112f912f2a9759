/*
 * Lists activity types gathered from a web-service call or from a project task's assignments,
 * resolving each guid through the activity type cache in Fill. Each row carries its
 * ActivityTypeData in Tag, and the selection and check properties read it back from there. Fill
 * can run again: checks survive a refill by guid, and Initialized turns true after the first fill.
 * Selection changes are passed to SelectedItemChanged, and any exception a handler throws goes to
 * Globals.HandleException.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Prime.Client.Caching;
using Prime.Client.WebService;
using Prime.DataObjects;

namespace Prime.Client.Controls
{
    /// <summary>
    /// Lists activity types to pick one (SelectedAtivityType) or, with ShowCheckBoxes, to check
    /// several (CheckedActivityTypeGuids): those booked in a time span or those assigned to a
    /// project task.
    /// </summary>
    public class ActivityTypeSelectionControl : UserControl
    {
        private IContainer components;
        private ListView listViewActivityTypes;
        private ColumnHeader columnName;
        /// <summary>
        /// Set to true by Fill and never reset.
        /// </summary>
        private bool initialized;

        public ActivityTypeSelectionControl()
        {
            this.InitializeComponent();
            this.listViewActivityTypes.SelectedIndexChanged += this.ListViewActivityTypesSelectedIndexChanged;
        }

        /// <summary>Raised when another activity type is selected.</summary>
        public event EventHandler SelectedItemChanged;

        public bool Initialized
        {
            get { return this.initialized; }
        }

        /// <summary>Only active activity types are listed.</summary>
        public bool ShowActiveOnly { get; set; }

        public bool ShowCheckBoxes
        {
            get { return this.listViewActivityTypes.CheckBoxes; }
            set { this.listViewActivityTypes.CheckBoxes = value; }
        }

        /// <summary>The selected activity type; setting it selects its row (null clears the selection).</summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ActivityTypeData SelectedAtivityType
        {
            // MultiSelect is off, so at most one row is selected.
            get { return this.listViewActivityTypes.SelectedItems.Count > 0 ? (ActivityTypeData)this.listViewActivityTypes.SelectedItems[0].Tag : null; }
            set
            {
                foreach (ListViewItem item in this.listViewActivityTypes.Items)
                {
                    // Rows are matched by Guid, not by reference, so another instance with the
                    // same Guid selects the row. A null value, or a Guid that is not listed,
                    // leaves every row unselected.
                    item.Selected = value != null && ((ActivityTypeData)item.Tag).Guid == value.Guid;
                }
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IList<Guid> CheckedActivityTypeGuids
        {
            get { return this.listViewActivityTypes.CheckedItems.Cast<ListViewItem>().Select(i => ((ActivityTypeData)i.Tag).Guid).ToList(); }
        }

        /// <summary>
        /// Lists the activity types booked between minDate and maxDate, optionally only for a
        /// customer, a project and the given employees (null or empty: all).
        /// </summary>
        public void InitByTimeRecords(DateTime minDate, DateTime maxDate, int? customerId, int? projectId, List<int> employees)
        {
            // A null employee list is sent as an empty list, so the service never receives null.
            List<Guid> guids = WebServiceCache.TimeRecordEditService.GetActivityTypesInTimeSpan(minDate, maxDate, customerId, projectId, employees ?? new List<int>());
            this.Fill(guids);
        }

        /// <summary>Lists the activity types assigned to the project task.</summary>
        public void InitByProjectTask(int projectId, Guid projectTaskGuid)
        {
            var guids = new List<Guid>();
            // A task can hold several assignments of the same activity type. Each guid is kept
            // once here, and Fill sorts the rows by name anyway.
            foreach (TaskRefActivityTypeData assignment in WebServiceCache.TaskRefActivityTypeService.GetByTaskGuid(projectTaskGuid))
            {
                if (!guids.Contains(assignment.ActivityTypeGuid))
                {
                    guids.Add(assignment.ActivityTypeGuid);
                }
            }
            this.Fill(guids);
        }

        /// <summary>Shows the activity types of the guids found in the cache, sorted by name.</summary>
        public void Fill(IEnumerable<Guid> activityTypeGuids)
        {
            // The checks are read before the rows are cleared so they can be restored by guid. For
            // example, if A and B are checked and the refill lists B and C, only B is checked
            // afterwards.
            var checkedGuids = this.CheckedActivityTypeGuids;
            // BeginUpdate and EndUpdate keep the list from repainting row by row during the
            // rebuild.
            this.listViewActivityTypes.BeginUpdate();
            this.listViewActivityTypes.Items.Clear();
            // Distinct drops duplicate guids, and guids the cache does not know (Get returns null)
            // are skipped. Inactive types are dropped only while ShowActiveOnly is set.
            var activityTypes = activityTypeGuids.Distinct()
                .Select(g => CacheManager.Instance.ActivityTypeCache.Get(g))
                .Where(a => a != null && (a.Active || !this.ShowActiveOnly))
                .OrderBy(a => a.Name);
            foreach (ActivityTypeData activityType in activityTypes)
            {
                var item = new ListViewItem(activityType.Name) { Tag = activityType, Checked = checkedGuids.Contains(activityType.Guid) };
                this.listViewActivityTypes.Items.Add(item);
            }
            this.listViewActivityTypes.EndUpdate();
            // A width of -2 makes the ListView size the single column to fit, taking up the
            // remaining width.
            this.columnName.Width = -2;
            this.initialized = true;
        }

        private void ListViewActivityTypesSelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The ListView raises this on deselection as well as selection, so a handler may
                // find SelectedAtivityType null.
                if (this.SelectedItemChanged != null)
                {
                    this.SelectedItemChanged(this, EventArgs.Empty);
                }
            }
            catch (Exception ex)
            {
                // Exceptions from handlers are reported here instead of leaving the event handler.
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
            this.listViewActivityTypes = new ListView();
            this.columnName = new ColumnHeader();
            this.SuspendLayout();
            this.columnName.Text = "Leistungsart";
            this.listViewActivityTypes.Columns.Add(this.columnName);
            this.listViewActivityTypes.Dock = DockStyle.Fill;
            this.listViewActivityTypes.FullRowSelect = true;
            this.listViewActivityTypes.HeaderStyle = ColumnHeaderStyle.None;
            this.listViewActivityTypes.HideSelection = false;
            this.listViewActivityTypes.MultiSelect = false;
            this.listViewActivityTypes.Name = "listViewActivityTypes";
            this.listViewActivityTypes.TabIndex = 0;
            this.listViewActivityTypes.View = View.Details;
            this.Controls.Add(this.listViewActivityTypes);
            this.Name = "ActivityTypeSelectionControl";
            this.Size = new System.Drawing.Size(250, 200);
            this.ResumeLayout(false);
        }
    }
}
