/*
 * Connects a field chooser and a template selector to one data presenter grid, translating between
 * the grid's default field layout and stored GridTemplateData column details.
 * ApplyCurrentStateToTemplate and CreateDefault read each field through GetDetail into detail
 * records. ApplyTemplateData writes position, width, visibility and sorting back, rebuilding the
 * sort list in stored order. The owning grid can veto columns through the CheckPriviledge event:
 * vetoed columns are forced Hidden on apply and keep their stored settings on save. Setting
 * ActiveGrid subscribes to layout changes, which CompareTemplateToGrid checks against the selected
 * template; ApplyTemplateData detaches that handler during its own edits.
 */
namespace Prime.Client.Controls.Grids
{
    using Infragistics.DragDrop;
    using Infragistics.Windows.Controls;
    using Infragistics.Windows.DataPresenter;
    using Infragistics.Windows.DataPresenter.Events;
    using Prime.DataObjects;
    using System;
    using System.ComponentModel;
    using System.Linq;
    using System.Windows.Controls;
    using Prime.Client.Controls.TemplateSelectors;
    using Prime.ClientInterfaces;
    using Prime.Client.Controls.ComboBox;
    using Prime.Client.Caching;
    using System.Windows.Controls.Primitives;
    using System.Collections.Generic;
    using Prime.Entities;
    using Infragistics.Windows.Reporting;
    using FieldLayout = Infragistics.Windows.DataPresenter.FieldLayout;
    using FieldPosition = Infragistics.Windows.DataPresenter.FieldPosition;
    using Window = System.Windows.Window;

    /// <summary>
    /// Interaction logic for GridColumnPicker.xaml
    /// </summary>
    public partial class GridColumnPicker : UserControl, ITemplateEditorControl<GridTemplateData>
    {
        /// <summary>
        /// Layout changes are reported only while IsActive is true and IsUpdating is false. Nothing
        /// in this class sets either flag.
        /// </summary>
        public bool IsActive { get; set; }
        public bool IsUpdating { get; set; }

        /// <summary>
        /// Every template method reads and writes this grid's DefaultFieldLayout, so it must be set
        /// before any of them run.
        /// </summary>
        Infragistics.Windows.DataPresenter.XamDataPresenter activeGrid;

        /// <summary>
        /// Gets or sets the active grid.
        /// </summary>
        /// <value>The active grid.</value>
        public Infragistics.Windows.DataPresenter.XamDataPresenter ActiveGrid
        {
            get
            {
                return this.activeGrid;
            }
            // Points the field chooser at the new grid and subscribes to its default layout's
            // property changes, which drive DefaultFieldLayoutPropertyChanged.
            set
            {
                try
                {
                    this.activeGrid = value;

                    this.GridFieldChooser.DataPresenter = value;

                    ((FieldLayout)ActiveGrid.DefaultFieldLayout).PropertyChanged += new PropertyChangedEventHandler(DefaultFieldLayoutPropertyChanged);
                }
                catch (Exception ex)
                {
                    Globals.HandleException(ex);
                }
            }
        }

        /// <summary>
        /// Passes straight through to the template selection control; BudgetPaymentListGrid turns
        /// it on.
        /// </summary>
        public bool LimitSize
        {
            get
            {
                return this.GridColumnTemplateSelection.LimitSize;
            }
            set
            {
                this.GridColumnTemplateSelection.LimitSize = value;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="GridColumnPicker" /> class.
        /// </summary>
        public GridColumnPicker()
        {
            InitializeComponent();

            try
            {
                // Prepare the top part of the picker
                this.GridColumnTemplateSelection.EditorControl = this;
                // The selector edits inline through this control instead of in a pop-up. It may
                // not change global templates until Initialize or UpdatePrivileges allows it.
                this.GridColumnTemplateSelection.UsePopUpEditor = false;
                this.GridColumnTemplateSelection.MayChangeGlobalTemplate = false;
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        public void ApplyCurrentTemplate()
        {
            try
            {
                this.GridColumnTemplateSelection.ApplyCurrentTemplate();
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        #region handling changes in the grid
        /// <summary>
        /// Raises TemplateDetailsChanged with false when a layout change leaves the grid differing
        /// from the selected template. Changes made while IsUpdating is set, or while IsActive is
        /// off, are ignored.
        /// </summary>
        void DefaultFieldLayoutPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            try
            {
                // Check for changes
                if (IsActive && !this.IsUpdating && !this.CompareTemplateToGrid())
                {
                    // raise the event that the template selector is now hosting outdated data
                    if (TemplateDetailsChanged != null)
                        TemplateDetailsChanged(this, false);
                }
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        /// <summary>
        /// For each stored column, rebuilds a detail from the live field and compares it with the
        /// stored one. The ids are copied over first, so Equals sees only layout data. Returns
        /// false at the first mismatch. Returns true when no template is selected, when every
        /// column matches, or when an exception was handled.
        /// </summary>
        private bool CompareTemplateToGrid()
        {
            try
            {
                if (this.GridColumnTemplateSelection.SelectedTemplate != null)
                {
                    foreach (GridColumnDetailsTemplateData existingDetail in this.GridColumnTemplateSelection.SelectedTemplate.Columns)
                    {
                        // Get detail object
                        GridColumnDetailsTemplateData currentDetail = GetDetail(this.ActiveGrid.DefaultFieldLayout.Fields[existingDetail.ColumnKey], existingDetail, null);

                        // The detials will get the same template id in this case
                        currentDetail.GridTemplateId = existingDetail.GridTemplateId;
                        currentDetail.Id = existingDetail.Id;

                        if (!currentDetail.Equals(existingDetail))
                        {
                            return false;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }

            return true;
        }
        #endregion

        #region initialization
        /// <summary>
        /// Initializes the specified template type.
        /// </summary>
        /// <param name="templateType">Type of the template.</param>
        /// <param name="mayChangeTemplate">if set to <c>true</c> [may change template].</param>
        /// <param name="mayChangeGlobalTemplate">if set to <c>true</c> [may change global template].</param>
        public void Initialize(string templateType, bool mayChangeTemplate, bool mayChangeGlobalTemplate, bool preventLoad)
        {
            try
            {
                // The template type gets the "GridTemplate" prefix, e.g. "Budget" becomes
                // "GridTemplateBudget". The apply and save buttons are always hidden, while the
                // general buttons follow mayChangeTemplate.
                this.GridColumnTemplateSelection.TemplateType = "GridTemplate" + templateType;
                this.GridColumnTemplateSelection.ShowButtonApply = false;
                this.GridColumnTemplateSelection.ShowButtonsSave = false;

                this.GridColumnTemplateSelection.ShowButtons = mayChangeTemplate;

                this.GridColumnTemplateSelection.PreventLoad = preventLoad;
                this.GridColumnTemplateSelection.MayChangeGlobalTemplate = mayChangeGlobalTemplate;

                // LoadData runs last so that it sees the type, PreventLoad and privilege settings
                // made above.
                this.GridColumnTemplateSelection.LoadData();
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }
        #endregion

        /// <summary>
        /// Occurs when [template detail changed].
        /// </summary>
        public event TemplateDetailsChangedDelegate TemplateDetailsChanged;
        
        #region IGridTemplateEditor Members

        /// <summary>
        /// Rebuilds templateItem.Columns from the grid's current fields and replaces the previous
        /// array, so stored details whose key matches no field are dropped.
        /// </summary>
        public void ApplyCurrentStateToTemplate(GridTemplateData templateItem)
        {
            try
            {
                // A fresh template gets its Id first because GetDetail copies templateItem.Id into
                // each detail's GridTemplateId.
                if (templateItem.Id == Guid.Empty)
                    templateItem.Id = Guid.NewGuid();

                List<GridColumnDetailsTemplateData> templatedetails = new List<GridColumnDetailsTemplateData>();

                foreach (Field column in ActiveGrid.DefaultFieldLayout.Fields)
                {
                    // Hidden columns are the ones the user may not see, so they are only written
                    // back when the template already stores them, keeping their saved settings.
                    // Collapsed columns are still stored, with Visible false.
                    if (column.Visibility != System.Windows.Visibility.Hidden
                        || (templateItem.Columns != null && templateItem.Columns.Any(d => d.ColumnKey == column.Name)))
                    {
                        if (!column.Width.HasValue)
                            throw new Exception("AAAAAAA");

                        // find existing detail to update
                        GridColumnDetailsTemplateData existingdetail = null;
                        if (templateItem != null && templateItem.Columns != null)
                        {
                            foreach (GridColumnDetailsTemplateData detail in templateItem.Columns)
                            {
                                if (detail.ColumnKey == column.Name)
                                {
                                    existingdetail = detail;
                                    break;
                                }
                            }
                        }
                 
                        // Passing the stored detail keeps its Id and, for unprivileged columns,
                        // its stored visibility and sort.
                        templatedetails.Add(GetDetail(column, existingdetail, templateItem));
                    }
                }

                templateItem.Columns = templatedetails.ToArray();
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        /// <summary>
        /// Builds one detail from a field. Position and RowIndex come from the field's actual
        /// position, and Width and UnitType from its width. GroupPosition is the field's index in
        /// SortedFields, or -1 if it is unsorted: with InvoiceDate then Description sorted,
        /// Description gets 1.
        /// </summary>
        private GridColumnDetailsTemplateData GetDetail(Field column, GridColumnDetailsTemplateData columndetail, GridTemplateData templateItem)
        {
            GridColumnDetailsTemplateData detail = new GridColumnDetailsTemplateData();

            try
            {
                detail.ColumnKey = column.Name;

                detail.Position = column.ActualPosition.Column;
                

                detail.GroupPosition = -1;
                int i = 0;
                Infragistics.Windows.DataPresenter.FieldSortDescriptionCollection.Enumerator enumerator = ActiveGrid.DefaultFieldLayout.SortedFields.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    Infragistics.Windows.DataPresenter.FieldSortDescription sortDescription = enumerator.Current;
                    if (sortDescription.FieldName == column.Name)
                    {
                        detail.GroupPosition = i;
                        break;
                    }

                    i++;
                }

                detail.RowIndex = column.ActualPosition.Row;

                // An unprivileged column is forced Hidden, so its live state would overwrite the
                // stored choice; the stored Visible and SortGroupType are kept instead. Without a
                // stored detail, the live state is used.
                if (!this.RaiseCheckPriviledge(column.Name) && columndetail != null)
                {
                    detail.Visible = columndetail.Visible;
                    detail.SortGroupType = columndetail.SortGroupType;
                }
                else
                {
                    detail.Visible = (column.Visibility == System.Windows.Visibility.Visible);
                    // Encodes sort state as 0 for none, 1 for ascending sort, 2 for descending
                    // sort, 3 for ascending group-by and 4 for descending group-by. A group-by
                    // field not marked descending counts as 3.
                    detail.SortGroupType = column.IsGroupBy ? ((column.SortStatusGroupBy == SortStatus.Descending) ? 4 : 3) : ((column.SortStatus == SortStatus.Ascending) ? 1 : ((column.SortStatus == SortStatus.Descending) ? 2 : 0));
                }

                detail.UnitType = (int)column.Width.Value.UnitType;
                detail.Width = column.Width.Value.Value;

                // CompareTemplateToGrid passes neither a template nor a detail, so both ids are
                // new here; that caller then overwrites them.
                detail.GridTemplateId = (templateItem != null) ? templateItem.Id : Guid.NewGuid();
                detail.Id = (columndetail != null) ? columndetail.Id : Guid.NewGuid();
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }

            // If an exception was handled, the detail comes back with only the properties set
            // before the failure.
            return detail;
        }

        /// <summary>
        /// Writes a stored template onto the grid. The layout handler is detached first so these
        /// edits do not report the grid as differing from the template, and it is reattached at the
        /// end.
        /// </summary>
        public void ApplyTemplateData(GridTemplateData templateItem)
        {
            try
            {
                ((FieldLayout)ActiveGrid.DefaultFieldLayout).PropertyChanged -= DefaultFieldLayoutPropertyChanged;

                // Clear grouping and sorting
                this.activeGrid.ClearCustomizations(CustomizationType.GroupingAndSorting);

                // SortedFields is also emptied so that only the template's sorts remain.
                if (ActiveGrid.DefaultFieldLayout.SortedFields != null)
                    ActiveGrid.DefaultFieldLayout.SortedFields.Clear();

                // Collects sorts keyed by GroupPosition so they are added back in stored order. A
                // clash moves the later detail up to the next free key, e.g. two details both at 0
                // land at 0 and 1.
                SortedDictionary<int, GridColumnDetailsTemplateData> templatedetailscopy = new SortedDictionary<int,GridColumnDetailsTemplateData>();

                foreach (GridColumnDetailsTemplateData columndetail in templateItem.Columns)
                {
                    // Position and width are applied to every stored column, privileged or not.
                    // The field keeps its current column span and row span.
                    ActiveGrid.DefaultFieldLayout.Fields[columndetail.ColumnKey].ActualPosition = new FieldPosition(columndetail.Position, columndetail.RowIndex, ActiveGrid.DefaultFieldLayout.Fields[columndetail.ColumnKey].ActualPosition.ColumnSpan, ActiveGrid.DefaultFieldLayout.Fields[columndetail.ColumnKey].RowSpan);
                    ActiveGrid.DefaultFieldLayout.Fields[columndetail.ColumnKey].Width = new FieldLength(columndetail.Width, (FieldLengthUnitType)columndetail.UnitType);

                    // Apply the template only if the user is priviledged
                    if (this.RaiseCheckPriviledge(columndetail.ColumnKey))
                    {
                        if (columndetail.SortGroupType > 0)
                        {
                            // Group-by entries (3 and 4) are restored only on visible columns,
                            // while plain sorts (1 and 2) are restored on collapsed ones too.
                            if (columndetail.Visible || columndetail.SortGroupType < 3) 
                            {
                                int groupPostion = columndetail.GroupPosition;
                                while (templatedetailscopy.ContainsKey(groupPostion))
                                    groupPostion++;
                                templatedetailscopy.Add(groupPostion, columndetail);
                            }
                        }

                        // Privileged columns use Collapsed rather than Hidden, because
                        // ApplyCurrentStateToTemplate treats Hidden as the mark of unprivileged
                        // columns.
                        ActiveGrid.DefaultFieldLayout.Fields[columndetail.ColumnKey].Visibility = columndetail.Visible ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
                        ActiveGrid.DefaultFieldLayout.Fields[columndetail.ColumnKey].Settings.AllowHiding = Infragistics.Windows.DataPresenter.AllowFieldHiding.Default;
                    }
                    else
                    {
                        // Unprivileged columns become Hidden and cannot be unhidden through the
                        // chooser. ApplyCurrentStateToTemplate keeps their stored details.
                        ActiveGrid.DefaultFieldLayout.Fields[columndetail.ColumnKey].Settings.AllowHiding = Infragistics.Windows.DataPresenter.AllowFieldHiding.Never;
                        ActiveGrid.DefaultFieldLayout.Fields[columndetail.ColumnKey].Visibility = System.Windows.Visibility.Hidden;
                    }
                }

                // Adds the sorts in key order. Types 2 and 4 sort descending, and types 3 and 4
                // become group-by entries.
                foreach (var item in templatedetailscopy)
                {
                    ActiveGrid.DefaultFieldLayout.SortedFields.Add(new FieldSortDescription(item.Value.ColumnKey, (item.Value.SortGroupType == 4 || item.Value.SortGroupType == 2) ? System.ComponentModel.ListSortDirection.Descending : System.ComponentModel.ListSortDirection.Ascending, item.Value.SortGroupType >= 3));
                }

                // Update height
                ((GridControlBase)((Grid)((DockPanel)this.ActiveGrid.Parent).Parent).Parent).UpdateGroupOffset();
                
                ((FieldLayout)ActiveGrid.DefaultFieldLayout).PropertyChanged += new PropertyChangedEventHandler(DefaultFieldLayoutPropertyChanged);
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        public void ApplyTemplateToControl(GridTemplateData templateItem, bool sortForClient)
        {

        }

        /// <summary>
        /// Captures the grid's current state into a new template named "Standard", tagged with the
        /// selector's TemplateType as set by Initialize.
        /// </summary>
        public Template<GridTemplateData> CreateDefault()
        {
            Template<GridTemplateData> newtemplate = new Template<GridTemplateData>();

            try
            {
                GridTemplateData templateItem = new GridTemplateData();
                ApplyCurrentStateToTemplate(templateItem);

                newtemplate.Id = Guid.NewGuid();
                newtemplate.Name = "Standard";
                newtemplate.TemplateItem = templateItem;
                newtemplate.TemplateType = this.GridColumnTemplateSelection.TemplateType;
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }

            return newtemplate;
        }

        public delegate bool CheckPriviledgeDelegate(string columnKey);
        public event CheckPriviledgeDelegate CheckPriviledge;

        /// <summary>
        /// Returns the handler's answer. With no handler, or when the handler throws and the
        /// exception is handled, every column counts as privileged. With several handlers, only the
        /// last one's result is returned.
        /// </summary>
        private bool RaiseCheckPriviledge(string columnKey)
        {
            try
            {
              
                if (this.CheckPriviledge != null)
                    return this.CheckPriviledge(columnKey);
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }

            return true;
        }


        /// <summary>
        /// Changes the same two selector settings as Initialize, without reloading the templates.
        /// </summary>
        public void UpdatePrivileges(bool mayChangeTemplate, bool mayChangeGlobalTemplate)
        {
            try
            {
                this.GridColumnTemplateSelection.ShowButtons = mayChangeTemplate;
                this.GridColumnTemplateSelection.MayChangeGlobalTemplate = mayChangeGlobalTemplate;
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }
        #endregion
    }
}
