/*
 * A grid-style drop-down of projects bound to a BindingList, with optional placeholder entries for
 * "all" (Id -1) and "manual" (Id -2). The intended order is: set HasAll and HasManual, call AddAll
 * or AddManual, then call Initialize. Initialize appends the real projects after any placeholders
 * and binds the list, hiding the id columns and showing Name. Filter narrows the visible rows by a
 * column value while keeping the -1 row. Both user row selection and the filter's fallback are
 * reported through SelectedProjectChanged.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using Prime.DataObjects;

using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;

namespace Prime.Client.Controls.ComboBox
{
    public partial class ComboBoxProjects : UserControl
    {
        /// <summary>
        /// The same instance serves as Projects and as the grid's DataSource, so entries added
        /// after binding reach the grid through BindingList change notifications.
        /// </summary>
        private readonly BindingList<ProjectData> projectList = new BindingList<ProjectData>();

        public event RowSelectedEventHandler SelectedProjectChanged;

        /// <summary>
        /// Read by AddAll and by Filter, so it must be set before either is called.
        /// </summary>
        public bool HasAll { get; set; }

        public bool HasManual { get; set; }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public BindingList<ProjectData> Projects { get { return projectList; } }

        /// <summary>
        /// ListObject is the bound list item behind the selected row.
        /// </summary>
        public ProjectData SelectedProject
        {
            get
            {
                if (ultraCombo.SelectedRow == null)
                    return null;

                return ultraCombo.SelectedRow.ListObject as ProjectData;
            }
        }

        /// <summary>
        /// The getter returns null when nothing is selected. Setting null clears the selection. An
        /// id with no matching row leaves the current selection unchanged, because the loop ends
        /// without assigning anything.
        /// </summary>
        public int? SelectedProjectId
        {
            get
            {
                ProjectData project = SelectedProject;
                if (project == null)
                    return null;

                return project.Id;
            }
            set
            {
                if (value != null)
                {
                    for (int i = 0; i < ultraCombo.Rows.Count; i++)
                    {
                        ProjectData project = ultraCombo.Rows[i].ListObject as ProjectData;
                        if (project != null && project.Id == value.Value)
                        {
                            ultraCombo.SelectedRow = ultraCombo.Rows[i];
                            break;
                        }
                    }
                }
                else
                    ultraCombo.SelectedRow = null;
            }
        }

        public ComboBoxProjects()
        {
            InitializeComponent();

            // register events
            ultraCombo.RowSelected += this.OnComboBox_RowSelected;
        }

        /// <summary>
        /// Appends a sentinel with Id -1, but only if HasAll is already set. Call it before
        /// Initialize to put it first, because Initialize appends after existing entries.
        /// </summary>
        public void AddAll()
        {
            if (HasAll)
            {
                ProjectData project = new ProjectData { Id = -1, CustomerId = -1, Name = "<Alle Projekte>" };
                projectList.Add(project);
            }
        }

        /// <summary>
        /// Appends the -2 placeholder only when HasManual is set; like AddAll, call it before
        /// Initialize to place it ahead of the projects.
        /// </summary>
        public void AddManual()
        {
            if (HasManual)
            {
                ProjectData project = new ProjectData { Id = -2, CustomerId = -1, Name = "<Manuelle Auswahl>" };
                projectList.Add(project);
            }
        }

        /// <summary>
        /// Does nothing unless filterCol already has a column filter. Conditions are combined with
        /// Or: with HasAll set and filtervalue 5, the rows kept are those whose column equals -1 or
        /// 5. When clearFilter is false, the new conditions are added to the old ones. A
        /// filtervalue of -1 adds no condition, although a requested clear still takes effect.
        /// </summary>
        public void Filter(int filtervalue, string filterCol, bool clearFilter)
        {
            if (ultraCombo.Rows.Band.ColumnFilters.Exists(filterCol))
            {
                ultraCombo.Rows.Band.ColumnFilters[filterCol].LogicalOperator = FilterLogicalOperator.Or;
                if (clearFilter)
                    ultraCombo.Rows.Band.ColumnFilters[filterCol].FilterConditions.Clear();

                if (filtervalue != -1)
                {
                    if (this.HasAll)
                    {
                        ultraCombo.Rows.Band.ColumnFilters[filterCol].FilterConditions.Add(FilterComparisionOperator.Equals, -1);
                    }

                    ultraCombo.Rows.Band.ColumnFilters[filterCol].FilterConditions.Add(FilterComparisionOperator.Equals, filtervalue);

                    // When the active row has just been hidden, setting Value to -1 picks the
                    // "all" placeholder through the ID value member. The loop then raises
                    // SelectedProjectChanged for each visible row whose Name is the "all" text.
                    if (ultraCombo.ActiveRow != null && ultraCombo.ActiveRow.IsFilteredOut)
                    {
                        ultraCombo.Value = -1;

                        for (int i = 0; i < ultraCombo.Rows.Count; i++)
                        {
                            if (!ultraCombo.Rows[i].IsFilteredOut)
                            {
                                if (ultraCombo.Rows[i].Cells["Name"].Value.ToString() == "<Alle Projekte>")
                                {
                                    this.RaiseSelectedProjectChanged(this, new RowSelectedEventArgs(this, ultraCombo.Rows[i]));
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Appends after entries already in the list, so calling it twice lists the projects twice.
        /// Column setup is done after DataSource is assigned because the ID and CustomerID columns
        /// only exist once the band is bound.
        /// </summary>
        public void Initialize(ProjectData[] tmpList)
        {
            for (int i = 0; i < tmpList.Length; i++)
            {
                projectList.Add(tmpList[i]);
            }
            ultraCombo.DataSource = this.projectList;
            ultraCombo.Rows.Band.Columns["ID"].Hidden = true;
            ultraCombo.Rows.Band.Columns["CustomerID"].Hidden = true;
            ultraCombo.Rows.Band.ColHeadersVisible = false;
            ultraCombo.DisplayMember = "Name";
            ultraCombo.ValueMember = "ID";
            ultraCombo.DisplayLayout.AutoFitStyle = AutoFitStyle.None;
            ultraCombo.DisplayLayout.Override.RowAppearance.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            ultraCombo.EndUpdate();
        }

        /// <summary>
        /// Asks the grid to read its data source again.
        /// </summary>
        public void Rebind()
        {
            ultraCombo.DataBind();
        }

        /// <summary>
        /// BindingList.Remove finds the entry through the item's Equals, using the newly built
        /// object as the key.
        /// </summary>
        public void RemManual()
        {
            if (HasManual)
            {
                ProjectData project = new ProjectData { Id = -2, CustomerId = -1, Name = "<Manuelle Auswahl>" };
                projectList.Remove(project);
            }
        }


        private void OnComboBox_RowSelected(object sender, RowSelectedEventArgs e)
        {
            this.RaiseSelectedProjectChanged(this, e);
        }

        /// <summary>
        /// Passes on the caller's sender and event args unchanged; the null check covers the case
        /// where no listener is attached.
        /// </summary>
        private void RaiseSelectedProjectChanged(object sender, RowSelectedEventArgs e)
        {
            if (this.SelectedProjectChanged != null)
                this.SelectedProjectChanged.Invoke(sender, e);
        }
    }
}
