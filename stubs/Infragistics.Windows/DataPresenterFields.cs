// Stand-in for the Infragistics WPF data presenter field model (Infragistics.Windows.DataPresenter: fields, layouts, settings, sorting, filters), written from this repository's callers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Data;
using Infragistics.Windows.Controls;

namespace Infragistics.Windows.DataPresenter
{
    /// <summary>
    /// Models the columns of a WPF data grid: fields with their settings, positions and widths,
    /// grouped into layouts that also hold sort descriptions and record filters. A Field gets its
    /// Owner when it is inserted into a FieldCollection and loses it on removal. Through the
    /// owner's DataPresenter, a field reads records to infer DataType, to auto-size, and to resolve
    /// AllowEdit from its own setting, then the presenter's, then true. Sort state is not stored on
    /// the field: SortStatus and IsGroupBy look up the layout's SortedFields by field name. A
    /// layout raises PropertyChanged when its fields, sort descriptions or filters change, and it
    /// also forwards every change except Fields to the presenter's OnLayoutChanged. BeginUpdate and
    /// EndUpdate on FieldCollection hold back its events until the outermost EndUpdate, which sends
    /// a single Reset.
    /// </summary>
    public enum AddNewRecordLocation { Default, OnTopFixed }
    public enum AllowFieldFixing { Default, No }
    public enum AllowFieldHiding { Default, Never }
    public enum AllowRecordFixing { Default, No }
    public enum AutoArrangeCells { Default, Never }
    public enum CellClickAction { Default, EditAndSelectText, EnterEditModeIfAllowed, SelectRecord }
    public enum CellContentAlignment { Default, LabelAboveValueAlignCenter }
    [Flags] public enum CustomizationType { GroupingAndSorting = 1, RecordFilters = 2 }
    [Flags] public enum FieldAutoSizeOptions { None = 0, Label = 1, DataCells = 2, All = Label | DataCells }
    public enum FieldAutoSizeScope { Default, ViewableRecords }
    public enum FieldLengthUnitType { Auto, Pixel, Star }
    public enum FixedFieldLocation { Scrollable, FixedToNearEdge, Left = FixedToNearEdge, Scrolling = Scrollable }
    public enum FixedRecordLocation { Scrollable, FixedToTop }
    public enum LabelLocation { Default, Hidden, SeparateHeader }
    public enum RecordSelectorLocation { Default, None }
    public enum RecordSeparatorLocation { Default, None }
    public enum SortStatus { NotSorted, Ascending, Descending }

    /// <summary>A field width: pixels, a share of the remaining width (Star) or sized to the content (Auto).</summary>
    public struct FieldLength
    {
        private readonly double value;
        private readonly FieldLengthUnitType unitType;

        public FieldLength(double pixels) : this(pixels, FieldLengthUnitType.Pixel) { }

        public FieldLength(double value, FieldLengthUnitType unitType)
        {
            this.value = value;
            this.unitType = unitType;
        }

        public FieldLength(FieldLength length) : this(length.value, length.unitType) { }

        public static FieldLength Auto { get { return new FieldLength(1.0, FieldLengthUnitType.Auto); } }
        public double Value { get { return value; } }
        public FieldLengthUnitType UnitType { get { return unitType; } }
    }

    /// <summary>The cell of a field in the grid of a record: column, row and spans.</summary>
    public struct FieldPosition
    {
        public FieldPosition(int column, int row, int columnSpan, int rowSpan) : this()
        {
            Column = column;
            Row = row;
            ColumnSpan = columnSpan;
            RowSpan = rowSpan;
        }

        public int Column { get; private set; }
        public int Row { get; private set; }
        public int ColumnSpan { get; private set; }
        public int RowSpan { get; private set; }
    }

    /// <summary>Settings of fields; unset (null) values are taken from the layout and then the presenter.</summary>
    public class FieldSettings
    {
        public bool? AllowEdit { get; set; }
        public AllowFieldFixing? AllowFixing { get; set; }
        public AllowFieldHiding? AllowHiding { get; set; }
        public bool? AllowRecordFiltering { get; set; }
        public FieldAutoSizeOptions? AutoSizeOptions { get; set; }
        public FieldAutoSizeScope? AutoSizeScope { get; set; }
        public CellClickAction? CellClickAction { get; set; }
        public CellContentAlignment? CellContentAlignment { get; set; }
        public double? CellMaxWidth { get; set; }
        public double? CellMinWidth { get; set; }
        public Style CellPresenterStyle { get; set; }
        public Style CellValuePresenterStyle { get; set; }
        public Type EditAsType { get; set; }
        public Style EditorStyle { get; set; }
        public bool? IsAutoEditModeEnabled { get; set; }
        public TextAlignment? LabelTextAlignment { get; set; }
        public FieldLength? Width { get; set; }
    }

    /// <summary>Settings of a field layout; unset (null) values are taken from the presenter.</summary>
    public class FieldLayoutSettings
    {
        public AddNewRecordLocation? AddNewRecordLocation { get; set; }
        public bool? AllowAddNew { get; set; }
        public AllowRecordFixing? AllowRecordFixing { get; set; }
        public AutoArrangeCells? AutoArrangeCells { get; set; }
        public bool? AutoGenerateFields { get; set; }
        public bool? HighlightAlternateRecords { get; set; }
        public LabelLocation? LabelLocation { get; set; }
        public RecordSelectorLocation? RecordSelectorLocation { get; set; }
        public RecordSeparatorLocation? RecordSeparatorLocation { get; set; }
        public bool? ReevaluateFiltersOnDataChange { get; set; }
        public bool? ReevaluateFiltersOnRecordsAdded { get; set; }
        public SelectionType? SelectionTypeRecord { get; set; }
        public SelectionType? SelectionTypeField { get; set; }
        public SelectionType? SelectionTypeCell { get; set; }
    }

    public abstract class FieldItem
    {
        public string Name { get; set; }
    }

    /// <summary>A column of the presenter: which value of the data items it shows, where and how.</summary>
    public class Field : FieldItem
    {
        private FieldSettings settings;

        public Field() { Visibility = Visibility.Visible; RowSpan = 1; ColumnSpan = 1; }

        public Field(string name) : this() { Name = name; }

        public FieldLayout Owner { get; internal set; }
        public object Label { get; set; }
        public object Tag { get; set; }
        public IValueConverter Converter { get; set; }

        /// <summary>When set, the cell values are read through this binding against the data item instead of the property Name.</summary>
        public BindingBase AlternateBinding { get; set; }
        public Visibility Visibility { get; set; }
        public FieldLength? Width { get; set; }
        public int Row { get; set; }
        public int Column { get; set; }
        public int RowSpan { get; set; }
        public int ColumnSpan { get; set; }
        public FieldSettings Settings { get { return settings ?? (settings = new FieldSettings()); } set { settings = value; } }

        private Type dataType;

        /// <summary>The type of the field's values: as set, else the type of the data items' property of the field's name.</summary>
        public Type DataType
        {
            get
            {
                if (dataType != null) return dataType;
                var presenter = Owner != null ? Owner.DataPresenter : null;
                var item = presenter == null ? null : presenter.Records.OfType<DataRecord>().Select(r => r.DataItem).FirstOrDefault(i => i != null);
                var property = item == null || Name == null ? null : item.GetType().GetProperty(Name);
                return property != null ? property.PropertyType : typeof(object);
            }
            set { dataType = value; }
        }

        /// <summary>The editor style of the field's settings.</summary>
        public Style EditorStyle { get { return Settings.EditorStyle; } set { Settings.EditorStyle = value; } }

        /// <summary>Whether the field's cells can be edited (the AllowEdit of its settings).</summary>
        public bool? AllowEdit { get { return Settings.AllowEdit; } set { Settings.AllowEdit = value; } }

        public FieldPosition ActualPosition
        {
            get { return new FieldPosition(Column, Row, ColumnSpan, RowSpan); }
            set { Column = value.Column; Row = value.Row; ColumnSpan = value.ColumnSpan; RowSpan = value.RowSpan; }
        }

        public FixedFieldLocation FixedLocation { get; set; }
        public bool IsFixed { get { return FixedLocation != FixedFieldLocation.Scrollable; } }

        private FieldSortDescription SortDescription
        {
            get { return Owner == null ? null : Owner.SortedFields.FirstOrDefault(d => d.FieldName == Name); }
        }

        public bool IsGroupBy { get { var d = SortDescription; return d != null && d.IsGroupBy; } }

        public SortStatus SortStatus
        {
            get
            {
                var d = SortDescription;
                return d == null ? SortStatus.NotSorted : d.Direction == ListSortDirection.Descending ? SortStatus.Descending : SortStatus.Ascending;
            }
        }

        public SortStatus SortStatusGroupBy { get { return IsGroupBy ? SortStatus : SortStatus.NotSorted; } }

        internal bool ResolvedAllowEdit
        {
            get
            {
                var presenter = Owner != null ? Owner.DataPresenter : null;
                return Settings.AllowEdit ?? (presenter != null ? presenter.FieldSettings.AllowEdit : null) ?? true;
            }
        }

        /// <summary>
        /// The width needed to show the field: the longest text among the label and the cell values of
        /// the records that pass the filters, at an average character width.
        /// </summary>
        public double CalculateAutoSizeExtent(FieldAutoSizeOptions options, FieldAutoSizeScope scope)
        {
            // In this stub the width is the length of the longest text times 7 plus 10, so a
            // longest text of 12 characters gives 94, and the scope argument is ignored, so all
            // unfiltered records count. Infragistics measures the rendered label and cells
            // instead, limited to the records that the scope selects.
            const double charWidth = 7.0, padding = 10.0;
            var texts = new List<string>();
            if ((options & FieldAutoSizeOptions.Label) != 0) texts.Add(Convert.ToString(Label ?? Name));
            var presenter = Owner != null ? Owner.DataPresenter : null;
            if ((options & FieldAutoSizeOptions.DataCells) != 0 && presenter != null)
                texts.AddRange(presenter.Records.OfType<DataRecord>().Where(r => r.IsFilteredOut != true).Select(r => Convert.ToString(r.Cells[this].Value)));
            return texts.Select(t => (t ?? string.Empty).Length).DefaultIfEmpty(0).Max() * charWidth + padding;
        }

        public void PerformAutoSize()
        {
            Width = new FieldLength(CalculateAutoSizeExtent(Settings.AutoSizeOptions ?? FieldAutoSizeOptions.All, Settings.AutoSizeScope ?? FieldAutoSizeScope.Default));
        }
    }

    public class FieldCollection : ObservableCollection<Field>
    {
        private readonly FieldLayout owner;

        private int updateCount;

        internal FieldCollection(FieldLayout owner) { this.owner = owner; }

        /// <summary>Between BeginUpdate and EndUpdate changes are not announced; EndUpdate announces them once.</summary>
        public void BeginUpdate() { updateCount++; }

        public void EndUpdate()
        {
            if (updateCount == 0) return;
            if (--updateCount == 0) OnCollectionChanged(new System.Collections.Specialized.NotifyCollectionChangedEventArgs(System.Collections.Specialized.NotifyCollectionChangedAction.Reset));
        }

        protected override void OnCollectionChanged(System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (updateCount == 0) base.OnCollectionChanged(e);
        }

        public Field this[string name]
        {
            get
            {
                var field = this.FirstOrDefault(f => f.Name == name);
                if (field == null) throw new KeyNotFoundException("No field named " + name);
                return field;
            }
        }

        internal bool Contains(string name) { return this.Any(f => f.Name == name); }

        protected override void InsertItem(int index, Field item) { item.Owner = owner; base.InsertItem(index, item); }
        protected override void RemoveItem(int index) { this[index].Owner = null; base.RemoveItem(index); }
    }

    public class FieldSortDescription
    {
        public FieldSortDescription() { }

        public FieldSortDescription(string fieldName, ListSortDirection direction, bool isGroupBy)
        {
            FieldName = fieldName;
            Direction = direction;
            IsGroupBy = isGroupBy;
        }

        public string FieldName { get; set; }
        public ListSortDirection Direction { get; set; }
        public bool IsGroupBy { get; set; }
    }

    /// <summary>The sort (and group-by) order of a layout, first key first.</summary>
    public class FieldSortDescriptionCollection : IEnumerable<FieldSortDescription>
    {
        private readonly List<FieldSortDescription> items = new List<FieldSortDescription>();

        internal event EventHandler Changed;

        public int Count { get { return items.Count; } }
        public FieldSortDescription this[int index] { get { return items[index]; } }

        public void Add(FieldSortDescription description)
        {
            items.RemoveAll(d => d.FieldName == description.FieldName);
            items.Add(description);
            OnChanged();
        }

        public void Clear()
        {
            items.Clear();
            OnChanged();
        }

        private void OnChanged()
        {
            var handler = Changed;
            if (handler != null) handler(this, EventArgs.Empty);
        }

        public Enumerator GetEnumerator() { return new Enumerator(items); }
        IEnumerator<FieldSortDescription> IEnumerable<FieldSortDescription>.GetEnumerator() { return items.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return items.GetEnumerator(); }

        public struct Enumerator
        {
            private List<FieldSortDescription>.Enumerator inner;

            internal Enumerator(List<FieldSortDescription> items) { inner = items.GetEnumerator(); }

            public FieldSortDescription Current { get { return inner.Current; } }
            public bool MoveNext() { return inner.MoveNext(); }
        }
    }

    /// <summary>The conditions a field's cell values must meet for a record to stay in view.</summary>
    public class RecordFilter
    {
        private readonly ObservableCollection<ICondition> conditions = new ObservableCollection<ICondition>();

        public RecordFilter(Field field)
        {
            Field = field;
            FieldName = field != null ? field.Name : null;
        }

        public Field Field { get; private set; }
        public string FieldName { get; private set; }
        public ObservableCollection<ICondition> Conditions { get { return conditions; } }
        public LogicalOperator LogicalOperator { get; set; }

        public bool IsMatch(object value)
        {
            if (conditions.Count == 0) return true;
            var context = new ConditionEvaluationContext(value);
            return LogicalOperator == LogicalOperator.Or ? conditions.Any(c => c.IsMatch(value, context)) : conditions.All(c => c.IsMatch(value, context));
        }
    }

    public class FieldLayoutCollection : ObservableCollection<FieldLayout>
    {
        private readonly DataPresenterBase owner;

        internal FieldLayoutCollection(DataPresenterBase owner) { this.owner = owner; }

        protected override void InsertItem(int index, FieldLayout item) { item.DataPresenter = owner; base.InsertItem(index, item); }
    }

    /// <summary>The fields of the records of a presenter with their settings, sort order and filters.</summary>
    public class FieldLayout : INotifyPropertyChanged
    {
        private readonly FieldCollection fields;
        private readonly FieldSortDescriptionCollection sortedFields = new FieldSortDescriptionCollection();
        private readonly ObservableCollection<RecordFilter> recordFilters = new ObservableCollection<RecordFilter>();
        private FieldLayoutSettings settings;

        public FieldLayout()
        {
            fields = new FieldCollection(this);
            fields.CollectionChanged += (s, e) => OnPropertyChanged("Fields");
            sortedFields.Changed += (s, e) => OnPropertyChanged("SortedFields");
            recordFilters.CollectionChanged += (s, e) => OnPropertyChanged("RecordFilters");
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public DataPresenterBase DataPresenter { get; internal set; }
        public FieldCollection Fields { get { return fields; } }
        public FieldSortDescriptionCollection SortedFields { get { return sortedFields; } }
        public ObservableCollection<RecordFilter> RecordFilters { get { return recordFilters; } }
        public FieldLayoutSettings Settings { get { return settings ?? (settings = new FieldLayoutSettings()); } set { settings = value; } }

        private void OnPropertyChanged(string name)
        {
            var handler = PropertyChanged;
            if (handler != null) handler(this, new PropertyChangedEventArgs(name));
            if (DataPresenter != null && name != "Fields") DataPresenter.OnLayoutChanged(this, name);
        }

        /// <summary>Adds a field for each public property of the item that has no field yet.</summary>
        internal void GenerateFields(object item)
        {
            foreach (PropertyDescriptor property in TypeDescriptor.GetProperties(item))
                if (!fields.Contains(property.Name)) fields.Add(new Field(property.Name) { Label = property.DisplayName, Column = fields.Count });
        }
    }
}
