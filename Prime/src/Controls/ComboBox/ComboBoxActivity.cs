/*
 * Wraps an Infragistics UltraCombo that lists activity types from the cache, optionally preceded
 * by a '<Alle Leistungsarten>' entry, and re-raises its row selection as SelectedActivityChanged.
 * Initialize must run first: it fills the shared binding list, binds it, and sets Name as the
 * display member and Guid as the value member. Selecting by guid and Filter both work on the rows
 * that binding creates.
 */
using Prime.Client.Caching;
using Prime.DataObjects;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;

namespace Prime.Client.Controls.ComboBox
{
    public partial class ComboBoxActivity : UserControl
    {
        /// <summary>
        /// Readonly, so the list bound as DataSource in Initialize and the one returned by
        /// Activities are always the same instance.
        /// </summary>
        private readonly BindingList<ActivityTypeData> projectList = new BindingList<ActivityTypeData>();

        /// <summary>
        /// The standard constructor
        /// </summary>
        public ComboBoxActivity()
        {
            InitializeComponent();

            // Every row selection of the inner combo is passed on as SelectedActivityChanged by
            // OnUltraComboRowSelected.
            ultraCombo.RowSelected += OnUltraComboRowSelected;
        }

        /// <summary>
        /// Occurs, when another item in the combobox is selected.
        /// </summary>
        public event RowSelectedEventHandler SelectedActivityChanged;

        /// <summary>
        /// Data source of the activities
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public BindingList<ActivityTypeData> Activities
        {
            get { return projectList; }
        }

        /// <summary>
        /// Returns the selected activity type.
        /// </summary>
        public ActivityTypeData SelectedActivity => ultraCombo.SelectedRow?.ListObject as ActivityTypeData;

        /// <summary>
        /// Gets or sets the current selected activity guid.
        /// </summary>
        public Guid? SelectedActivityGuid
        {
            get
            {
                // Null when no row is selected or the row's list object is not an
                // ActivityTypeData.
                var activity = SelectedActivity;
                if (activity == null)
                    return null;

                return activity.Guid;
            }
            set
            {
                if (value != null)
                {
                    // Linear scan over the rows: the first row whose activity guid matches becomes
                    // selected. If no row matches, the current selection is left unchanged.
                    for (var i = 0; i < ultraCombo.Rows.Count; i++)
                    {
                        if (ultraCombo.Rows[i].ListObject is ActivityTypeData currentActivity == false)
                            return;

                        if (currentActivity.Guid == value.Value)
                        {
                            ultraCombo.SelectedRow = ultraCombo.Rows[i];
                            return;
                        }
                    }
                }
                else
                    ultraCombo.SelectedRow = null;
            }
        }

        /// <summary>
        /// Configure whether or not the 'Show All Activities' Item is shown in the combobox. Must be set BEFORE you call Initialize()
        /// </summary>
        public bool ShowAllActivitesItem { get; set; }

        /// <summary>
        /// Clears and then rebuilds the OR-combined conditions on the filterCol column. A
        /// filtervalue of -1 only clears them, so every row shows again. Example: filtervalue 3
        /// with ShowAllActivitesItem set gives 'equals -1 OR equals 3', which keeps rows whose
        /// column holds -1 or 3.
        /// </summary>
        public void Filter(int filtervalue, string filterCol)
        {
            ultraCombo.Rows.Band.ColumnFilters[filterCol].LogicalOperator = FilterLogicalOperator.Or;
            ultraCombo.Rows.Band.ColumnFilters[filterCol].FilterConditions.Clear();
            if (filtervalue != -1)
            {
                if (ShowAllActivitesItem)
                    ultraCombo.Rows.Band.ColumnFilters[filterCol].FilterConditions.Add(FilterComparisionOperator.Equals, Convert.ToInt32(-1));

                ultraCombo.Rows.Band.ColumnFilters[filterCol].FilterConditions.Add(FilterComparisionOperator.Equals, filtervalue);

                // When the new filter hides the active row, the value is reset and
                // SelectedActivityChanged is raised for each visible row named '<Alle
                // Leistungsarten>'. That row is not itself selected.
                if (ultraCombo.ActiveRow.IsFilteredOut)
                {
                    ultraCombo.Value = -1;

                    for (var i = 0; i < ultraCombo.Rows.Count; i++)
                    {
                        if (ultraCombo.Rows[i].IsFilteredOut == false && ultraCombo.Rows[i].Cells["Name"].Value.ToString() == "<Alle Leistungsarten>")
                        {
                            RaiseSelectedActivityChanged(this, new RowSelectedEventArgs(this, ultraCombo.Rows[i]));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Initialize combobox
        /// </summary>
        public void Initialize()
        {
            Initialize(null);
        }

        /// <summary>
        /// Initialize combobox
        /// </summary>
        public void Initialize(Guid? activityGuid)
        {
            // BeginUpdate here and EndUpdate at the end hold back repainting while rows are added
            // and the layout is changed.
            ultraCombo.BeginUpdate();
            if (ShowAllActivitesItem)
            {
                // Added before the cached types so it becomes row 0, the row chosen by default
                // when no guid is given.
                ActivityTypeData filterData = new ActivityTypeData { Guid = Guid.Empty, Name = "<Alle Leistungsarten>" };
                projectList.Add(filterData);
            }

            foreach (ActivityTypeData unit in CacheManager.Instance.ActivityTypeCache.GetAll())
            {
                projectList.Add(unit);
            }

            // Band columns exist only once the list is bound, so hiding Guid and setting the
            // members must follow this line.
            ultraCombo.DataSource = projectList;
            ultraCombo.Rows.Band.Columns["Guid"].Hidden = true;
            ultraCombo.Rows.Band.ColHeadersVisible = false;
            ultraCombo.DisplayMember = "Name";
            ultraCombo.ValueMember = "Guid";
            ultraCombo.DisplayLayout.AutoFitStyle = AutoFitStyle.None;
            ultraCombo.DisplayLayout.Override.RowAppearance.BorderAlpha = Alpha.Transparent;

            if (activityGuid != null)
            {
                SelectedActivityGuid = activityGuid.Value;
            }
            else
            {
                if (ultraCombo.Rows.Count > 0)
                {
                    ultraCombo.Rows[0].Selected = true;
                    ultraCombo.Rows[0].Activate();
                }
            }
            ultraCombo.EndUpdate();
        }

        /// <summary>
        /// Fires, when another item in comboBox is selected
        /// </summary>
        private void OnUltraComboRowSelected(object sender, RowSelectedEventArgs e)
        {
            RaiseSelectedActivityChanged(this, e);
        }

        /// <summary>
        /// Shared by the row-selected handler and Filter, both of which pass this control as the
        /// sender.
        /// </summary>
        private void RaiseSelectedActivityChanged(object sender, RowSelectedEventArgs e)
        {
            if (SelectedActivityChanged != null)
                SelectedActivityChanged(sender, e);
        }
    }
}
