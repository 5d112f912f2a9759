namespace Prime.Client.Controls.Grids
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Data;
    using System.Windows.Input;
    using System.Windows.Media;
    using System.Windows.Threading;
    using Infragistics.Windows.Controls;
    using Infragistics.Windows.DataPresenter;
    using Infragistics.Windows.DataPresenter.Events;
    using Infragistics.Windows.Editors;
    using Prime.Client.Windows;
    using Prime.Client.WpfExcel;

    /// <summary>
    /// The product's wrapper over the WPF data grid: the list pages, trees and edit grids add
    /// their columns through the Add* methods (text, hidden, numeric, date, combo, button, edit,
    /// unbound, expander and child list columns), filter through conditions per field, keep their
    /// column layout in templates of the column picker and hear of the active item through
    /// SelectedItemChanged.
    /// </summary>
    public partial class GridControlBase : UserControl, INotifyPropertyChanged
    {
        public delegate void GridItemSelectedDelegate(object oldItem, object newItem);

        /// <summary>Summary kinds of AddSum/AddAverage.</summary>
        public enum SummaryKind { Sum, Average }

        /// <summary>Layout settings of the grid view.</summary>
        public class GridViewSettings
        {
            public bool UseNestedPanels { get; set; }
        }

        private readonly List<Tuple<string, object, DependencyProperty, object>> rowTriggers = new List<Tuple<string, object, DependencyProperty, object>>();
        private readonly Dictionary<Field, SummaryKind> summaries = new Dictionary<Field, SummaryKind>();
        private readonly GridViewSettings viewSettings = new GridViewSettings();
        private bool eventsRegistered;
        private bool pickerInitialized;
        private object lastActiveItem;
        private string searchField;
        private string childListField;

        public GridControlBase()
        {
            InitializeComponent();
            AllowDelete = false;
            AllowSort = true;
            AllowResize = true;
            ShowGroupBox = true;
            ResizeAfterEdit = true;
        }

        #region Events

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>The active data item changed: (previous item, new item).</summary>
        public event GridItemSelectedDelegate SelectedItemChanged;

        /// <summary>Return was pressed on a record.</summary>
        public event Action ReturnPressed;

        /// <summary>A record was double clicked.</summary>
        public event Action DoubleClicked;

        /// <summary>A cell value was changed by an edit.</summary>
        public event Action DataUpdated;

        /// <summary>New() asks the owner to add an item.</summary>
        public event Action AddNew;

        public event EventHandler<RecordsDeletingEventArgs> RecordsDeleting
        {
            add { grid.RecordsDeleting += value; }
            remove { grid.RecordsDeleting -= value; }
        }

        public event EventHandler<EditModeStartingEventArgs> EditModeStarting
        {
            add { grid.EditModeStarting += value; }
            remove { grid.EditModeStarting -= value; }
        }

        public event EventHandler<EditModeEndingEventArgs> EditModeEnding
        {
            add { grid.EditModeEnding += value; }
            remove { grid.EditModeEnding -= value; }
        }

        public event EventHandler<CellChangedEventArgs> CellChanged
        {
            add { grid.CellChanged += value; }
            remove { grid.CellChanged -= value; }
        }

        public event EventHandler<SortedEventArgs> Sorted
        {
            add { grid.Sorted += value; }
            remove { grid.Sorted -= value; }
        }

        public event EventHandler<InitializeRecordEventArgs> InitializeRecord
        {
            add { grid.InitializeRecord += value; }
            remove { grid.InitializeRecord -= value; }
        }

        protected void OnPropertyChanged(string propertyName)
        {
            var handler = PropertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion

        #region Template and picker settings

        /// <summary>Name of the template type of the column picker ("GridTemplate" + PickerName).</summary>
        public string PickerName { get; set; }

        /// <summary>Shows the column picker beside the grid.</summary>
        public bool CanHavePicker
        {
            get { return columnPickerExpander.Visibility == Visibility.Visible; }
            set { columnPickerExpander.Visibility = value ? Visibility.Visible : Visibility.Collapsed; }
        }

        public bool CanEditTemplate { get; set; }

        public bool CanEditPublicTemplate { get; set; }

        /// <summary>Templates are neither loaded nor applied.</summary>
        public bool PreventTemplateLoad { get; set; }

        /// <summary>The user may not move or resize columns outside a template.</summary>
        public bool DoLimitLayoutChange { get; set; }

        /// <summary>The picker keeps its template list short.</summary>
        public bool LimitedLayout
        {
            get { return ColumnPicker.LimitSize; }
            set { ColumnPicker.LimitSize = value; }
        }

        /// <summary>Records with children start expanded.</summary>
        public bool InitialyExpand { get; set; }

        /// <summary>The grid shows a tree (expander column and child lists).</summary>
        public bool IsTreeGrid { get; set; }

        /// <summary>SelectedItemChanged is raised even when the same item is activated again.</summary>
        public bool ReRaiseSelectedChanged { get; set; }

        /// <summary>Fields are auto sized after each edit.</summary>
        public bool ResizeAfterEdit { get; set; }

        /// <summary>The grid is the shown one: the picker follows its layout changes.</summary>
        public bool IsActive
        {
            get { return ColumnPicker.IsActive; }
            set { ColumnPicker.IsActive = value; }
        }

        /// <summary>
        /// Loads the templates of PickerName once and applies the current one, unless template
        /// loading is prevented.
        /// </summary>
        public void ApplyCurrentTemplate()
        {
            if (PreventTemplateLoad || string.IsNullOrEmpty(PickerName))
                return;
            if (!pickerInitialized)
            {
                pickerInitialized = true;
                ColumnPicker.Initialize(PickerName, CanEditTemplate, CanEditPublicTemplate, PreventTemplateLoad);
            }
            ColumnPicker.ApplyCurrentTemplate();
        }

        /// <summary>Passes the template rights to the column picker.</summary>
        public void UpdatePrivileges()
        {
            ColumnPicker.UpdatePrivileges(CanEditTemplate, CanEditPublicTemplate);
        }

        #endregion

        #region Grid settings

        public GridViewSettings ViewSettings { get { return viewSettings; } }

        public bool AutoGenerateFields
        {
            get { return grid.FieldLayoutSettings.AutoGenerateFields ?? false; }
            set { grid.FieldLayoutSettings.AutoGenerateFields = value; }
        }

        public bool AllowEdit
        {
            get { return grid.FieldSettings.AllowEdit ?? false; }
            set { grid.FieldSettings.AllowEdit = value; }
        }

        public bool AllowAddNew
        {
            get { return grid.FieldLayoutSettings.AllowAddNew ?? false; }
            set { grid.FieldLayoutSettings.AllowAddNew = value; }
        }

        /// <summary>Delete and DeleteSelectedRecords remove records only when set.</summary>
        public bool AllowDelete { get; set; }

        /// <summary>The user may sort by clicking a label.</summary>
        public bool AllowSort { get; set; }

        /// <summary>The user may resize columns.</summary>
        public bool AllowResize { get; set; }

        public bool AllowRecordFiltering
        {
            get { return grid.FieldSettings.AllowRecordFiltering ?? false; }
            set { grid.FieldSettings.AllowRecordFiltering = value; }
        }

        /// <summary>Shows the sum and average rows of AddSum/AddAverage.</summary>
        public bool AllowSummaries { get; set; }

        /// <summary>Shows the area where fields are dropped to group by them.</summary>
        public bool ShowGroupBox { get; set; }

        public bool ShowRecordSelectors
        {
            get { return grid.FieldLayoutSettings.RecordSelectorLocation != RecordSelectorLocation.None; }
            set { grid.FieldLayoutSettings.RecordSelectorLocation = value ? RecordSelectorLocation.Default : RecordSelectorLocation.None; }
        }

        public SelectionType SelectionTypeRecord
        {
            get { return grid.FieldLayoutSettings.SelectionTypeRecord ?? SelectionType.Extended; }
            set { grid.FieldLayoutSettings.SelectionTypeRecord = value; }
        }

        public SelectionType SelectionTypeField
        {
            get { return grid.FieldLayoutSettings.SelectionTypeField ?? SelectionType.Extended; }
            set { grid.FieldLayoutSettings.SelectionTypeField = value; }
        }

        public SelectionType SelectionTypeCell
        {
            get { return grid.FieldLayoutSettings.SelectionTypeCell ?? SelectionType.Extended; }
            set { grid.FieldLayoutSettings.SelectionTypeCell = value; }
        }

        public LabelLocation LabelLocation
        {
            get { return grid.FieldLayoutSettings.LabelLocation ?? LabelLocation.Default; }
            set { grid.FieldLayoutSettings.LabelLocation = value; }
        }

        public RecordSeparatorLocation RecordSeparatorLocation
        {
            get { return grid.FieldLayoutSettings.RecordSeparatorLocation ?? RecordSeparatorLocation.Default; }
            set { grid.FieldLayoutSettings.RecordSeparatorLocation = value; }
        }

        public AllowRecordFixing AllowRecordFixing
        {
            get { return grid.FieldLayoutSettings.AllowRecordFixing ?? AllowRecordFixing.Default; }
            set { grid.FieldLayoutSettings.AllowRecordFixing = value; }
        }

        public CellClickAction CellClickAction
        {
            get { return grid.FieldSettings.CellClickAction ?? CellClickAction.Default; }
            set { grid.FieldSettings.CellClickAction = value; }
        }

        public FieldAutoSizeScope AutoSizeScope
        {
            get { return grid.FieldSettings.AutoSizeScope ?? FieldAutoSizeScope.Default; }
            set { grid.FieldSettings.AutoSizeScope = value; }
        }

        public FieldAutoSizeOptions AutoSizeOptions
        {
            get { return grid.FieldSettings.AutoSizeOptions ?? FieldAutoSizeOptions.All; }
            set { grid.FieldSettings.AutoSizeOptions = value; }
        }

        public AllowFieldFixing AllowFixing
        {
            get { return grid.FieldSettings.AllowFixing ?? AllowFieldFixing.Default; }
            set { grid.FieldSettings.AllowFixing = value; }
        }

        /// <summary>Minimum height of the cells.</summary>
        public double CellHeight { get; set; }

        /// <summary>Style of the record cell areas (row background and borders).</summary>
        public Style DataRecordCellAreaStyle { get; set; }

        /// <summary>Brushes of the hovered, active and selected rows; a tree makes them transparent.</summary>
        public virtual Brush HoverBrush { get { return (Brush)TryFindResource("HoverBrush") ?? Brushes.LightBlue; } }

        public virtual Brush ActiveBrush { get { return (Brush)TryFindResource("ActiveBrush") ?? Brushes.LightSteelBlue; } }

        public virtual Brush SelectedBrush { get { return (Brush)TryFindResource("SelectedBrush") ?? Brushes.SteelBlue; } }

        public Dispatcher GridDispatcher { get { return grid.Dispatcher; } }

        #endregion

        #region Layout

        /// <summary>
        /// Gives the grid its field layout (fields are added by the Add* methods, not generated)
        /// and joins the column picker to it.
        /// </summary>
        public void InitializeLayout()
        {
            if (grid.FieldLayouts.Count == 0)
                grid.FieldLayouts.Add(new FieldLayout());
            grid.FieldLayoutSettings.AutoGenerateFields = false;
            if (grid.FieldSettings.AllowEdit == null)
                grid.FieldSettings.AllowEdit = false;
            ColumnPicker.ActiveGrid = grid;
        }

        public FieldLayout FieldLayout { get { return grid.DefaultFieldLayout; } }

        public FieldCollection Fields { get { return grid.DefaultFieldLayout.Fields; } }

        public System.Collections.ObjectModel.ObservableCollection<RecordFilter> RecordFilters { get { return grid.DefaultFieldLayout.RecordFilters; } }

        public RecordCollection Records { get { return grid.Records; } }

        public RecordManager RecordManager { get { return grid.RecordManager; } }

        public SelectedItemHolder SelectedItems { get { return grid.SelectedItems; } }

        public void ClearCustomizations(CustomizationType customizations)
        {
            grid.ClearCustomizations(customizations);
        }

        public bool ExecuteCommand(RoutedCommand command)
        {
            return grid.ExecuteCommand(command);
        }

        public bool BringRecordIntoView(Record record)
        {
            return grid.BringRecordIntoView(record);
        }

        /// <summary>Shows the data source (or detaches it when attach is false).</summary>
        public void AttachDataSource(IEnumerable dataSource, bool attach)
        {
            grid.DataSource = attach ? dataSource : null;
            if (attach && InitialyExpand)
                foreach (var record in grid.Records)
                    record.IsExpanded = true;
        }

        /// <summary>
        /// Adds a field bound to the property name. A field with isReadOnly is never editable;
        /// isEditable makes it editable even when the grid is not; otherwise it follows AllowEdit.
        /// </summary>
        public Field AddField(string name, string label, Type type = null, string toolTip = null, bool isEditable = false,
            Style editorStyle = null, IValueConverter converter = null, int width = 0, Style cellStyle = null,
            int decimals = 0, int digits = 5, bool showThousandSeparator = true, string unit = "", bool allowResize = true,
            bool isReadOnly = false, bool isHidden = false, Type editAsType = null, object converterParameter = null,
            string sortField = null, bool allowSort = true)
        {
            var field = new Field(name)
            {
                Label = label,
                Tag = toolTip,
                Converter = converter,
                Column = Fields.Count,
                Visibility = isHidden ? Visibility.Collapsed : Visibility.Visible,
                Width = width > 0 ? new FieldLength(width) : FieldLength.Auto
            };
            field.Settings.EditAsType = editAsType ?? (type != null ? Nullable.GetUnderlyingType(type) ?? type : null);
            field.Settings.EditorStyle = editorStyle;
            field.Settings.CellValuePresenterStyle = cellStyle;
            if (isReadOnly)
                field.Settings.AllowEdit = false;
            else if (isEditable)
                field.Settings.AllowEdit = true;
            var existing = Fields.FirstOrDefault(f => f.Name == name);
            if (existing != null)
                Fields.Remove(existing);
            Fields.Add(field);
            return field;
        }

        /// <summary>A field that stays in the data (filters, sorting) but is never shown or chosen.</summary>
        public Field AddHidden(string name, string label, Type type)
        {
            var field = AddField(name, label, type, isReadOnly: true);
            field.Visibility = Visibility.Hidden;
            field.Settings.AllowHiding = AllowFieldHiding.Never;
            return field;
        }

        /// <summary>A hidden field the records are sorted by.</summary>
        public Field AddSortableHidden(string name, string label, Type type)
        {
            var field = AddHidden(name, label, type);
            SetSorting(name, ListSortDirection.Ascending);
            return field;
        }

        /// <summary>A check box field the user may hide in the picker; hidden at first.</summary>
        public Field AddHidingBool(string name, string label, Type type)
        {
            var field = AddField(name, label, type, isReadOnly: true);
            field.Visibility = Visibility.Collapsed;
            field.Settings.AllowHiding = AllowFieldHiding.Default;
            return field;
        }

        /// <summary>A right aligned number field with decimals and a unit (e.g. " €").</summary>
        public Field AddNumeric(string name, string label, Type type, int decimals = 2, int digits = 5, bool showThousandSeparator = true,
            string unit = "", bool isEditable = false, IValueConverter converter = null, string toolTip = null)
        {
            var style = new Style(typeof(XamNumericEditor));
            style.Setters.Add(new Setter(XamMaskedEditor.MaskProperty, GetNumericMask(decimals, digits, showThousandSeparator, unit)));
            style.Setters.Add(new Setter(ValueEditor.ValueConstraintProperty, new ValueConstraint { Nullable = Nullable.GetUnderlyingType(type) != null }));
            var field = AddField(name, label, type, toolTip, isEditable, style, converter, decimals: decimals, digits: digits,
                showThousandSeparator: showThousandSeparator, unit: unit, editAsType: Nullable.GetUnderlyingType(type) ?? type);
            field.Settings.LabelTextAlignment = TextAlignment.Right;
            return field;
        }

        /// <summary>The mask of a number field: e.g. 2 decimals, 5 digits and " €" give "{number:5.2} €".</summary>
        public static string GetNumericMask(int decimals, int digits, bool showThousandSeparator, string unit)
        {
            var mask = string.Format(showThousandSeparator ? "{{double:-{0}.{1}:c}}" : "{{double:-{0}.{1}}}", digits, decimals);
            return string.IsNullOrEmpty(unit) ? mask : mask + unit;
        }

        /// <summary>A date field; timeFormat 1 also shows the time.</summary>
        public Field AddDate(string name, string label, Type type = null, int timeFormat = 0)
        {
            var style = new Style(typeof(XamDateTimeEditor));
            style.Setters.Add(new Setter(XamMaskedEditor.MaskProperty, timeFormat == 1 ? "{date} {time}" : "{date}"));
            return AddField(name, label, type ?? typeof(DateTime?), editorStyle: style, editAsType: typeof(DateTime));
        }

        /// <summary>A field showing the display text of a combo box style (see ReferenceComboBoxes).</summary>
        public Field AddCombo(string name, string label, Type type, Style comboStyle, string toolTip = null)
        {
            return AddField(name, label, type, toolTip, editorStyle: comboStyle);
        }

        /// <summary>A field that is edited with the given editor style and type.</summary>
        public Field AddEditField(string name, string label, Type type, Style editorStyle, int width, int? cellMinWidth, Type editorType)
        {
            var field = AddField(name, label, type, isEditable: true, editorStyle: editorStyle, width: width, editAsType: Nullable.GetUnderlyingType(type) ?? type);
            if (cellMinWidth.HasValue)
                field.Settings.CellMinWidth = cellMinWidth.Value;
            if (editorStyle == null && editorType != null)
                field.Settings.EditorStyle = new Style(editorType);
            return field;
        }

        /// <summary>
        /// A field without a property of its name (its values come from an AlternateBinding or
        /// are kept by the records).
        /// </summary>
        public Field AddUnboundField(string name, string label, Type type, bool isVisible = true, bool isEditable = false, int width = 0)
        {
            var field = AddField(name, label, type, isEditable: isEditable, isReadOnly: !isEditable, width: width);
            field.Visibility = isVisible ? Visibility.Visible : Visibility.Collapsed;
            return field;
        }

        /// <summary>
        /// A field with a button in each record; click gets the button as sender, the record is
        /// active then.
        /// </summary>
        public Field AddButton(string name, string label, string content, RoutedEventHandler click, string toolTip)
        {
            var field = AddField(name, label, typeof(string), toolTip, isReadOnly: true, width: 25);
            var style = new Style(typeof(CellValuePresenter));
            var button = new FrameworkElementFactory(typeof(Button));
            button.SetValue(ContentControl.ContentProperty, content);
            button.SetValue(FrameworkElement.ToolTipProperty, toolTip);
            button.AddHandler(System.Windows.Controls.Primitives.ButtonBase.ClickEvent, click);
            style.Setters.Add(new Setter(Control.TemplateProperty, new ControlTemplate(typeof(CellValuePresenter)) { VisualTree = button }));
            field.Settings.CellValuePresenterStyle = style;
            field.Settings.AllowRecordFiltering = false;
            field.Settings.AllowHiding = AllowFieldHiding.Never;
            return field;
        }

        /// <summary>The first field of a tree: it carries the expander; searchable marks it for the search box.</summary>
        public Field AddExpander(string name, string label, Type type, bool searchable = false)
        {
            IsTreeGrid = true;
            var field = AddField(name, label, type, isReadOnly: true);
            if (searchable || searchField == null)
                searchField = name;
            return field;
        }

        /// <summary>The property holding the child items of a tree record.</summary>
        public Field AddChildList(string name, bool expandable)
        {
            IsTreeGrid = true;
            childListField = name;
            InitialyExpand = InitialyExpand || !expandable;
            var field = AddField(name, name, typeof(IEnumerable), isReadOnly: true);
            field.Visibility = Visibility.Collapsed;
            field.Settings.AllowHiding = AllowFieldHiding.Never;
            return field;
        }

        /// <summary>Shows the grid as a tree over treeField (search field), with or without labels.</summary>
        public void SetTreeView(bool showLabels, string treeField, bool showSearch = true, bool expandAll = false, bool showRecordSelectors = false)
        {
            IsTreeGrid = true;
            searchField = treeField;
            LabelLocation = showLabels ? LabelLocation.Default : LabelLocation.Hidden;
            ShowRecordSelectors = showRecordSelectors;
            if (expandAll)
                InitialyExpand = true;
            if (!showSearch)
                searchBox.Visibility = Visibility.Collapsed;
        }

        public void UpdateLabel(string name, string label)
        {
            var field = Fields.FirstOrDefault(f => f.Name == name);
            if (field != null)
                field.Label = label;
        }

        public void AddSum(Field field)
        {
            summaries[field] = SummaryKind.Sum;
            AllowSummaries = true;
        }

        public void AddAverage(Field field)
        {
            summaries[field] = SummaryKind.Average;
            AllowSummaries = true;
        }

        /// <summary>The sum or average of the field over the records in view; null without a summary.</summary>
        public decimal? GetSummaryValue(Field field)
        {
            SummaryKind kind;
            if (!summaries.TryGetValue(field, out kind))
                return null;
            var values = grid.Records.OfType<DataRecord>().Where(r => !r.IsAddRecord && r.IsFilteredOut != true)
                .Select(r => r.Cells[field].Value).Where(v => v != null).Select(Convert.ToDecimal).ToList();
            if (kind == SummaryKind.Sum)
                return values.Sum();
            return values.Count == 0 ? 0 : values.Average();
        }

        public void PerformAutoSize()
        {
            foreach (var field in Fields.Where(f => f.Visibility == Visibility.Visible))
                field.PerformAutoSize();
        }

        public void PerformAutoSizeAll()
        {
            foreach (var field in Fields)
                field.PerformAutoSize();
        }

        /// <summary>Recomputes the offset of the records below the group-by area after a template change.</summary>
        public void UpdateGroupOffset()
        {
            ShowGroupBox = ShowGroupBox || Fields.Any(f => f.IsGroupBy);
        }

        #endregion

        #region Styles bound to item properties

        /// <summary>Records whose item property equals value are written in brush (gray by default).</summary>
        public void BindRowForegroundToTrigger(string property, object value, Brush brush = null)
        {
            rowTriggers.Add(Tuple.Create(property, value, Control.ForegroundProperty, (object)(brush ?? Brushes.Gray)));
            UpdateRowStyle();
        }

        /// <summary>Records whose item property equals value are written bold.</summary>
        public void BindRowBoldToTrigger(string property, object value)
        {
            rowTriggers.Add(Tuple.Create(property, value, Control.FontWeightProperty, (object)FontWeights.Bold));
            UpdateRowStyle();
        }

        /// <summary>The field is written in red where the item property is true.</summary>
        public void BindFieldForegroundToTrigger(string fieldName, string property)
        {
            AddFieldTrigger(fieldName, property, true, Control.ForegroundProperty, Brushes.Red);
        }

        /// <summary>The field gets the background brush (nonBrush otherwise) where the item property equals value.</summary>
        public void BindFieldBackGroundToTrigger(string fieldName, string property, object value, Brush brush, Brush nonBrush)
        {
            var style = AddFieldTrigger(fieldName, property, value, Control.BackgroundProperty, brush);
            if (nonBrush != null)
                style.Setters.Add(new Setter(Control.BackgroundProperty, nonBrush));
        }

        private Style AddFieldTrigger(string fieldName, string property, object value, DependencyProperty target, object targetValue)
        {
            var field = Fields[fieldName];
            var style = new Style(typeof(CellValuePresenter), field.Settings.CellValuePresenterStyle ?? grid.FieldSettings.CellValuePresenterStyle);
            style.Triggers.Add(CreateTrigger(property, value, target, targetValue));
            field.Settings.CellValuePresenterStyle = style;
            return style;
        }

        private void UpdateRowStyle()
        {
            var style = new Style(typeof(CellValuePresenter));
            foreach (var trigger in rowTriggers)
                style.Triggers.Add(CreateTrigger(trigger.Item1, trigger.Item2, trigger.Item3, trigger.Item4));
            grid.FieldSettings.CellValuePresenterStyle = style;
        }

        private static DataTrigger CreateTrigger(string property, object value, DependencyProperty target, object targetValue)
        {
            var trigger = new DataTrigger { Binding = new Binding("DataItem." + property), Value = value };
            trigger.Setters.Add(new Setter(target, targetValue));
            return trigger;
        }

        #endregion

        #region Sorting and filtering

        /// <summary>Adds a sort (or group-by) key after the existing ones.</summary>
        public void SetSorting(string name, ListSortDirection direction = ListSortDirection.Ascending, bool isGroupBy = false)
        {
            grid.DefaultFieldLayout.SortedFields.Add(new FieldSortDescription(name, direction, isGroupBy));
        }

        public void ClearSorting()
        {
            grid.DefaultFieldLayout.SortedFields.Clear();
        }

        /// <summary>Sorts the records again after their values changed.</summary>
        public void RefreshSort()
        {
            grid.Records.RefreshSort();
        }

        /// <summary>Evaluates the filters again against the current values.</summary>
        public void RefreshFilters()
        {
            grid.Records.RefreshSort();
        }

        private RecordFilter GetFilter(string fieldName, bool create)
        {
            var layout = grid.DefaultFieldLayout;
            var filter = layout.RecordFilters.FirstOrDefault(f => f.FieldName == fieldName);
            if (filter == null && create)
            {
                filter = new RecordFilter(layout.Fields[fieldName]);
                layout.RecordFilters.Add(filter);
            }
            return filter;
        }

        public bool HasConditions(string fieldName)
        {
            var filter = GetFilter(fieldName, false);
            return filter != null && filter.Conditions.Count > 0;
        }

        /// <summary>True when the field's filter holds a comparison with the same operator and value.</summary>
        public bool ConditionExists(string fieldName, ComparisonCondition condition)
        {
            var filter = GetFilter(fieldName, false);
            return filter != null && filter.Conditions.OfType<ComparisonCondition>()
                .Any(c => c.Operator == condition.Operator && Equals(c.Value, condition.Value));
        }

        public void AddCondition(string fieldName, ICondition condition)
        {
            GetFilter(fieldName, true).Conditions.Add(condition);
        }

        /// <summary>How the conditions of the field combine (Or: any one suffices).</summary>
        public void SetCondtionOperator(string fieldName, LogicalOperator logicalOperator)
        {
            GetFilter(fieldName, true).LogicalOperator = logicalOperator;
        }

        public void ClearFilter(string fieldName)
        {
            var filter = GetFilter(fieldName, false);
            if (filter != null)
                filter.Conditions.Clear();
        }

        #endregion

        #region Search

        /// <summary>Hides the records whose search field (or any child's) does not contain the text.</summary>
        public void Search(string text)
        {
            var view = grid.DataSource as ICollectionView ?? CollectionViewSource.GetDefaultView(grid.DataSource);
            if (view == null)
                return;
            view.Filter = string.IsNullOrEmpty(text) ? (Predicate<object>)null : item => ItemMatches(item, text);
            clearSearchButton.Visibility = string.IsNullOrEmpty(text) ? Visibility.Collapsed : Visibility.Visible;
        }

        private bool ItemMatches(object item, string text)
        {
            if (item == null || searchField == null)
                return true;
            var properties = TypeDescriptor.GetProperties(item);
            var property = properties[searchField];
            var value = property != null ? Convert.ToString(property.GetValue(item)) : null;
            if (value != null && value.IndexOf(text, StringComparison.CurrentCultureIgnoreCase) >= 0)
                return true;
            var childProperty = childListField != null ? properties[childListField] : null;
            var childs = childProperty != null ? childProperty.GetValue(item) as IEnumerable : null;
            return childs != null && childs.Cast<object>().Any(c => ItemMatches(c, text));
        }

        private void SearchBoxTextChanged(object sender, TextChangedEventArgs e)
        {
            try
            {
                Search(searchBox.Text);
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        protected virtual void ClearSearch(object sender, RoutedEventArgs routedEventArgs)
        {
            searchBox.Text = string.Empty;
            Search(string.Empty);
        }

        #endregion

        #region Selection

        /// <summary>The data item of the active record; setting it activates that item's record.</summary>
        public object ActiveDataItem
        {
            get
            {
                var record = grid.ActiveRecord as DataRecord;
                return record != null ? record.DataItem : null;
            }
            set
            {
                grid.ActiveRecord = value == null ? null : FindRecord(value);
                RaiseSelectedItemChanged();
            }
        }

        /// <summary>The data item of the active record (same as ActiveDataItem).</summary>
        public object ActiveItem
        {
            get { return ActiveDataItem; }
        }

        public Record ActiveRecord
        {
            get { return grid.ActiveRecord; }
            set
            {
                grid.ActiveRecord = value;
                RaiseSelectedItemChanged();
            }
        }

        /// <summary>The data items of the selected records.</summary>
        public List<object> GridSelectedItems
        {
            get { return grid.Records.OfType<DataRecord>().Where(r => r.IsSelected && !r.IsAddRecord).Select(r => r.DataItem).ToList(); }
        }

        /// <summary>Each selected record's data item with the names of its shown fields.</summary>
        public Dictionary<object, List<string>> SelectedItemsWithCells
        {
            get
            {
                var names = Fields.Where(f => f.Visibility == Visibility.Visible).Select(f => f.Name).ToList();
                return grid.Records.OfType<DataRecord>().Where(r => r.IsSelected && !r.IsAddRecord)
                    .ToDictionary(r => r.DataItem, r => new List<string>(names));
            }
        }

        private DataRecord FindRecord(object dataItem)
        {
            return grid.Records.OfType<DataRecord>().FirstOrDefault(r => Equals(r.DataItem, dataItem));
        }

        private void RaiseSelectedItemChanged()
        {
            var item = ActiveDataItem;
            if (Equals(item, lastActiveItem) && !ReRaiseSelectedChanged)
                return;
            var previous = lastActiveItem;
            lastActiveItem = item;
            var handler = SelectedItemChanged;
            if (handler != null)
                handler(previous, item);
        }

        public void ClearSelection()
        {
            foreach (var record in grid.Records)
                record.IsSelected = false;
        }

        /// <summary>Activates and selects the record of the item (select) and scrolls it into view.</summary>
        public void GridBringDataItemIntoView(object dataItem, bool select = false)
        {
            var record = FindRecord(dataItem);
            if (record == null)
                return;
            if (select)
            {
                ClearSelection();
                record.IsSelected = true;
                ActiveRecord = record;
            }
            grid.BringRecordIntoView(record);
        }

        /// <summary>Activates the first record when none is active; false when there is none.</summary>
        public bool EnsureHasActive()
        {
            if (grid.ActiveRecord == null)
            {
                var first = grid.Records.OfType<DataRecord>().FirstOrDefault(r => !r.IsAddRecord);
                if (first != null)
                    ActiveRecord = first;
            }
            return grid.ActiveRecord != null;
        }

        public void FocusGrid()
        {
            grid.Focus();
        }

        #endregion

        #region Commands

        /// <summary>
        /// Joins the grid's edits to DataUpdated (and the auto size after edits) or parts them.
        /// </summary>
        public void RegisterEvents(bool register)
        {
            if (register == eventsRegistered)
                return;
            eventsRegistered = register;
            if (register)
                grid.CellChanged += GridCellChanged;
            else
                grid.CellChanged -= GridCellChanged;
        }

        private void GridCellChanged(object sender, CellChangedEventArgs e)
        {
            try
            {
                if (ResizeAfterEdit)
                    e.Cell.Field.PerformAutoSize();
                var handler = DataUpdated;
                if (handler != null)
                    handler();
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        /// <summary>Asks the owner for a new item (AddNew), or adds one to the data source.</summary>
        public void New()
        {
            var handler = AddNew;
            if (handler != null)
            {
                handler();
                return;
            }
            var list = grid.DataSource as IBindingList;
            if (list != null && list.AllowNew && AllowAddNew)
                GridBringDataItemIntoView(list.AddNew(), true);
        }

        /// <summary>Deletes the selected records (after the RecordsDeleting handlers agree).</summary>
        public void Delete()
        {
            if (AllowDelete)
                grid.ExecuteCommand(DataPresenterCommands.DeleteSelectedDataRecords);
        }

        /// <summary>Button handler: deletes the active record together with the selected ones.</summary>
        public void DeleteSelectedRecords(object sender, RoutedEventArgs e)
        {
            try
            {
                if (grid.ActiveRecord != null)
                    grid.ActiveRecord.IsSelected = true;
                Delete();
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        /// <summary>Exports the records in view to Excel (008): asks where to save and offers to open the file.</summary>
        public void ExcelExport(string fileName)
        {
            grid.ExportToExcel(fileName);
        }

        /// <summary>Shows the grid in the print preview window.</summary>
        public void GeneratePreview()
        {
            var preview = new PrintPreview { Owner = Window.GetWindow(this) };
            preview.GenerateGridPreview(grid);
            preview.ShowDialog();
        }

        private void GridKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Return && ReturnPressed != null)
                {
                    ReturnPressed();
                    e.Handled = true;
                }
                else if (e.Key == Key.Delete && AllowDelete && !(e.OriginalSource is TextBox))
                {
                    Delete();
                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        private void GridMouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            try
            {
                var handler = DoubleClicked;
                if (handler != null)
                    handler();
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        #endregion
    }
}
